using UnityEngine;

public class GameManager : MonoBehaviour {

    static GameManager instance;			//One per scene: a reload brings a fresh one in the MENU state

    public enum MainStates { MENU, LEVELS, GAME, PAUSE, GAMEOVER, LEVELCOMPLETE, HOWTOPLAY, QUIT }

    public MainStates mainstate;			//The screen GUIManager shows

    public static GameManager Instance
    {
        get { return instance; }
    }

    void Awake()
    {
        // Set in Awake, so Instance is null until the first scene's Awake has run.
        instance = this;
    }
}
