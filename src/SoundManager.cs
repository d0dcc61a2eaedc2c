using UnityEngine;

public class SoundManager : MonoBehaviour {

    static SoundManager instance;

    public GameObject soundOffButton;		//Shown while the sound is off

    public static SoundManager Instance
    {
        get { return instance; }
    }

    void Awake()
    {
        instance = this;
    }

    public void SoundOnOff()//Applies the saved "sound" setting: 1 on, 0 off
    {
        // Any saved value but 1, including a missing key (0), means off.
        AudioListener.volume = PlayerPrefs.GetInt("sound") == 1 ? 1 : 0;
    }
}
