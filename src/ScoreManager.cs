using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour {

    static ScoreManager instance;

    public int totalscore;			//The player's points, saved by GUIManager as "totalscore"
    public int score;				//Best score, read by GUIManager from "scorepref"

    public Text totalslevel;
    public Text Bestscore;
    public Text Bestscore1;

    public static ScoreManager Instance
    {
        get { return instance; }
    }

    void Awake()
    {
        instance = this;
        // Read in Awake, so each reloaded scene picks up the saved value; a missing key gives 0.
        totalscore = PlayerPrefs.GetInt("totalscore");
    }

    public string GetTimeString(int seconds)//Minutes and seconds as m:ss
    {
        // For example, 181 gives 3:01 and 50 gives 0:50.
        return seconds / 60 + ":" + (seconds % 60).ToString("00");
    }
}
