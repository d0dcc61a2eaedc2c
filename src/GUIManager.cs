/*
 * Drives the menus, garage, level select and in-game HUD of the GamePlay scene, and keeps the
 * chosen car and level in PlayerPrefs across scene reloads. Button handlers mostly set
 * GameManager.Instance.mainstate or the time scale. Update turns that state into which one of
 * eight root panels is visible, runs the level countdown and handles Escape. A restart is a round
 * trip: OnRestart waits 0.2 s, then OnRestarttime saves Selectedlevels, SelectedPlayerCar and the
 * onrestart1 flag and reloads GamePlay, and the new instance's Start reads them back and calls
 * StartLevel. Static flags carry sound and first-load state between those reloads, while purchases
 * and scores are written to PlayerPrefs as they happen.
 */
using UnityEngine;
using UnityEngine.UI;
using AssemblyCSharp;

public class GUIManager : MonoBehaviour {

    static GUIManager instance;			//Singleton

    public GameObject mainMenuObj;			//Main menu gameobject that holds all MainMenu GUI gameobjects
    public GameObject gameHUDObj;			//Game HUD gameobject that holds all GameHUD GUI gameobjects
    public GameObject levelsObj;			//Levels gameobject that holds all Levels GUI gameobjects
    public GameObject pauseObj;			//Pause gameobject that holds all Pause GUI gameobjects
    public GameObject gameOverObj;			//Game Over gameobject that holds all GameOver GUI gameobjects
    public GameObject levelCompleteObj;		//Level Complete gameobject that holds all LevelComplete GUI gameobjects
    public GameObject howToPlayObj;		//How To Play gameobject that holds all HowToPlay GUI gameobjects
    public GameObject quitObj;			//Quit gameobject that holds all Quit GUI gameobjects
    /// <summary>
    /// 1-based number of the car shown in the garage, kept in 1..5 by Next and Previous. It is used
    /// both directly and minus one as a 0-based array index, and Update saves it as
    /// SelectedPlayerCar every frame.
    /// </summary>
    public int JeepButtonCounter = 1;


    /// <summary>
    /// Indexed 0-based by car. StartLevel1 touches indices 1 through 5, so the array needs at least
    /// six entries.
    /// </summary>
    public GameObject[] grageCarsArray;		//Cars shown in the garage
    public GameObject[] levelsArray;
    /// <summary>
    /// Per-level roots indexed by levels - 1; levelN and StartLevel1 activate the one for the
    /// chosen level.
    /// </summary>
    public GameObject[] levelsArrayo;

    public GameObject[] targetArray;				
    /// <summary>
    /// Five markers, one per car; Update keeps only selection[JeepButtonCounter - 1] active.
    /// </summary>
    public GameObject[] selection;
    public GameObject[] camsel;
    /// <summary>
    /// Play markers for trucks 2 to 5 at indices 0 to 3. They are turned on when a truck is bought,
    /// or by Start when LockLevel already records it.
    /// </summary>
    public GameObject[] playlock;
    /// <summary>
    /// Six entries; for counters 1 to 5, Update activates playselection[JeepButtonCounter - 1] and
    /// turns index 5 off.
    /// </summary>
    public GameObject[] playselection;
    public GameObject[] CheckPointSelection;
    public GameObject[] playbuttontest;
    /// <summary>
    /// Spawn spots for the selected car; Start picks one of indices 0 to 8 at random.
    /// </summary>
    public GameObject[] CarCubePosition;
    public GameObject[] ChckPointPosition;

    public int ChckpointCounter = 1;

    /// <summary>
    /// Direction of the last garage step: true after Next and false after Previous. Update uses it
    /// to decide which neighbouring car to hide.
    /// </summary>
    public bool isNext;
    public bool isNextlevel;
    public bool isNotDisableFunction = false;

    public GameObject nextButton;
    public GameObject previousButton;
    public GameObject levelpannel;
    public GameObject jeepmenu;
    public GameObject mainmenuecam;
    public GameObject RcciCanvas;

    public GameObject level2lock;
    public GameObject level3lock;
    public GameObject level4lock;
    public GameObject level5lock;
    public GameObject level6lock;
    public GameObject level7lock;
    public GameObject level8lock;
    public GameObject level9lock;
    public GameObject level10lock;

    public Text levelnum;
    public int LevelButtonCounter = 1;


    public GameObject lock2;
    public GameObject lock3;
    public GameObject lock4;
    public GameObject lock5;
    public GameObject lock6;

    /// <summary>
    /// These statics outlive Application.LoadLevel, so they carry sound and first-load state from
    /// one GamePlay load to the next.
    /// </summary>
    public static bool Soundchk = true;
    public static bool Soundchk2 = true;
    public static bool firstone = true;

    public GameObject Player;
    public Transform playerCar;
    public GameObject notenoughpoints;

    public Text timer;
    /// <summary>
    /// Seconds left in the current level. StartLevel1 sets it per level, and Update counts it down
    /// only while in the GAME state.
    /// </summary>
    public float time;
    /// <summary>
    /// 1-based current level, 1 to 10. It is saved as Selectedlevels before a reload and shown as
    /// levels/10.
    /// </summary>
    public int levels = 1;
    
    public GameObject isloading;

    public static GUIManager Instance 
    {
		get { return instance;}
	}

    void Awake()
    {

        // firstone is static and is cleared by OnMenu and OnRestart. Because of that, the splash
        // ad only happens on the first load. Every load points Instance at its own GUIManager.
        instance = this;
        if (GUIManager.firstone)
        {
    
            Invoke("StartAppAd", 0);
        }
    }

    /// <summary>
    /// Each ad helper takes no arguments so it can be scheduled by name with Invoke. The others
    /// forward one call to AdsManager.Instance; this one runs the splash, init, show and load calls
    /// in that order.
    /// </summary>
    void StartAppAd()
    {
        Debug.Log("Showing Start App Ad");
        StartApp.StartAppWrapper.showSplash();

        StartApp.StartAppWrapper.init();
        StartApp.StartAppWrapper.showAd();
        StartApp.StartAppWrapper.loadAd();
    }

    void StartAppAdstart()
    {
        Debug.Log("Showing Start App Ad");
        StartApp.StartAppWrapper.showAd();
    }

    void ShowInterstitialAd()
    {
        AdsManager.Instance.ShowInterstitial();
    }

    void InterstitialHeyzapAd()
    {
        AdsManager.Instance.ShowInterstitialAndHeyzappadd();
    }
    void UnityInterstitalHezapAd()
    {
        AdsManager.Instance.ShowUnityInterstitialAndHeyzappadd();
    }
    void ShowUnityAd()
    {
        AdsManager.Instance.ShowUnityAdd();
    }
    void HideBannerAd()
    {
        AdsManager.Instance.HideBanner();
    }

    void ShowBannerAd()
    {
        AdsManager.Instance.ShowBannerAtTop();
    }

    /// <summary>
    /// Runs once per scene load, after Awake. It restores sound state, resets the run score and
    /// time scale, and shows car selection. It then either resumes a pending restart or opens the
    /// menu, and finally applies the saved level and truck unlocks.
    /// </summary>
    void Start () {

        // Soundchk2 is true only for the first load in the process, so this branch forces sound on
        // once; later loads take the else branch while Soundchk is true.
        if (Soundchk2)
        {
            PlayerPrefs.SetInt("sound", 1);
            SoundManager.Instance.soundOffButton.SetActive(false);
            SoundManager.Instance.SoundOnOff();
            Soundchk2 = false;

        }
        else if (Soundchk)
        {
            
            PlayerPrefs.SetInt("sound", 0);
            SoundManager.Instance.soundOffButton.SetActive(true);
            SoundManager.Instance.SoundOnOff();
        }

     

        // firstone is still true only on the first load, because OnMenu and OnRestart clear it
        // before reloading.
        if (GUIManager.firstone)
        {
            Invoke("StartAppAdstart", 0);
        }

        StaticClass.score = 0; 

        // OnMenu and the LEVELCOMPLETE panel leave Time.timeScale at 0. Invoke delays follow the
        // time scale, so it is set back to 1 before the delayed calls scheduled below.
        Time.timeScale = 1;

        gameHUDObj.SetActive(false);
        levelpannel.SetActive(false);
        jeepmenu.SetActive(true);




        // A stored 1stcar value of 1 reveals the first garage car once and is then reset to 0.
        if (PlayerPrefs.GetInt("1stcar") == 1)
        {

            grageCarsArray[0].SetActive(true);
            PlayerPrefs.SetInt("1stcar",0);
        }
        // SelectedPlayerCar defaults to 1, giving index 0; a saved 3 shows selection[2].
        // Random.Range with int bounds excludes the upper bound, so the spawn spot is one of
        // CarCubePosition[0] to [8].
        selection[PlayerPrefs.GetInt("SelectedPlayerCar", 1) - 1].SetActive(true);
        selection[PlayerPrefs.GetInt("SelectedPlayerCar", 1) - 1].transform.position = CarCubePosition[Random.Range(0, 9)].transform.position;
        print(PlayerPrefs.GetInt("SelectedPlayerCar"));
        print(PlayerPrefs.GetInt("onrestart1", 0));




        // OnRestarttime sets onrestart1 to 1 just before reloading, so this branch resumes a
        // restart or next-level request. It restores the saved level and car, starts loading that
        // level at once, then clears the flag so a plain menu load does not repeat it.
        if (PlayerPrefs.GetInt("onrestart1", 0) == 1)
        {
            Debug.Log("Levelselected"+PlayerPrefs.GetInt("Selectedlevels"));
            

            levels = PlayerPrefs.GetInt("Selectedlevels");
            JeepButtonCounter = PlayerPrefs.GetInt("SelectedPlayerCar");

            // JeepButtonCounter is 1-based here but is used as a 0-based index, so this shows the
            // car one slot above the saved selection. The HasKey block below then shows the saved car
            // itself at JeepButtonCounter - 1.
            grageCarsArray[JeepButtonCounter].SetActive(true);
            StartLevel();
            print(JeepButtonCounter);

            PlayerPrefs.SetInt("onrestart1", 0);

        }
        else
        {
            // Without a pending restart, the scene opens on the main menu.
            GameManager.Instance.mainstate = GameManager.MainStates.MENU;
        }
        
        // LevelLOcked holds the highest unlocked level and defaults to 1. Each test hides one
        // padlock, so a value of 4 hides the padlocks of levels 2, 3 and 4 and leaves 5 to 10
        // locked.
        if (PlayerPrefs.GetInt("LevelLOcked",1) >= 2)
        {
            level2lock.SetActive(false);
        }
        if (PlayerPrefs.GetInt("LevelLOcked", 1) >= 3)
        {
            level3lock.SetActive(false);
        }
        if (PlayerPrefs.GetInt("LevelLOcked", 1) >= 4)
        {
            level4lock.SetActive(false);
        }
        if (PlayerPrefs.GetInt("LevelLOcked", 1) >= 5)
        {
            level5lock.SetActive(false);
        }
        if (PlayerPrefs.GetInt("LevelLOcked", 1) >= 6)
        {
            level6lock.SetActive(false);
        }
        if (PlayerPrefs.GetInt("LevelLOcked", 1) >= 7)
        {
            level7lock.SetActive(false);
        }
        if (PlayerPrefs.GetInt("LevelLOcked", 1) >= 8)
        {
            level8lock.SetActive(false);
        }
        if (PlayerPrefs.GetInt("LevelLOcked", 1) >= 9)
        {
            level9lock.SetActive(false);
        }
        if (PlayerPrefs.GetInt("LevelLOcked", 1) >= 10)
        {
            level10lock.SetActive(false);
        }

        // LockLevel works the same way for trucks 2 to 5: a value of 3 hides lock2 and lock3 and
        // shows playlock[0] and playlock[1].
        if (PlayerPrefs.GetInt("LockLevel", 1) >= 2)
        {
            lock2.SetActive(false);
            playlock[0].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LockLevel", 1) >= 3)
        {
            playlock[1].SetActive(true);
            lock3.SetActive (false);
        }
        if (PlayerPrefs.GetInt("LockLevel", 1) >= 4)
        {
            playlock[2].SetActive(true);
            lock4.SetActive (false);
        }
        if (PlayerPrefs.GetInt("LockLevel", 1) >= 5)
        {
            playlock[3].SetActive(true);
            lock5.SetActive (false);
        }

        // The saved car is shown at its 0-based slot; without a saved key, car 1 in slot 0 is
        // used.
        if (PlayerPrefs.HasKey("SelectedPlayerCar"))
        {
            print("hello");
            JeepButtonCounter = PlayerPrefs.GetInt("SelectedPlayerCar");
            grageCarsArray[JeepButtonCounter-1].SetActive(true);
        }
        else 
        {
            JeepButtonCounter = 1;
            grageCarsArray[JeepButtonCounter-1].SetActive(true);
        }

        isNotDisableFunction = false;
        // delayfcu writes the total score into both score labels one second later, counted on
        // scaled time.
        Invoke("delayfcu", 1f);
        print(JeepButtonCounter);
    }
    /// <summary>
    /// Goes back from the level list to car selection. It toggles only the two sub-panels and
    /// leaves mainstate unchanged.
    /// </summary>
    public void levebackToselection()
    {
        levelpannel.SetActive(false);
        jeepmenu.SetActive(true);
    }
    /// <summary>
    /// Leaves car selection for the main menu; Update swaps the root panels because mainstate
    /// changes.
    /// </summary>
    public void selectionbacktomenue()
    {
        jeepmenu.SetActive(false);
        GameManager.Instance.mainstate = GameManager.MainStates.MENU;
    }
    /// <summary>
    /// Unlocking costs 3000 points, and exactly 3000 is enough, as for the other trucks.
    /// </summary>
    public void jeep2lock()
    {
        if (ScoreManager.Instance.totalscore >= 3000)
        {
            lock2.SetActive(false);
            playlock[0].SetActive(true);
            // The new balance is saved at once, so the purchase survives a scene reload or app
            // exit. LockLevel is only raised, so buying a cheaper truck later does not lower it.
            ScoreManager.Instance.totalscore = ScoreManager.Instance.totalscore - 3000;
            PlayerPrefs.SetInt("totalscore", ScoreManager.Instance.totalscore);
            PlayerPrefs.SetInt("LockLevel", Mathf.Max(PlayerPrefs.GetInt("LockLevel", 1), 2));
        }
        else
        {
            notenoughpoints.SetActive(true);
        }
    }
    /// <summary>
    /// Same pattern as jeep2lock, for truck 3 at 4000 points. For example, a total of 4500 leaves
    /// 500, and LockLevel becomes at least 3 so Start keeps this truck unlocked after a reload.
    /// </summary>
    public void jeep3lock()
    {
        if (ScoreManager.Instance.totalscore >= 4000)
        {
            playlock[1].SetActive(true);
            lock3.SetActive(false);
            ScoreManager.Instance.totalscore = ScoreManager.Instance.totalscore - 4000;
            PlayerPrefs.SetInt("totalscore", ScoreManager.Instance.totalscore);
            PlayerPrefs.SetInt("LockLevel", Mathf.Max(PlayerPrefs.GetInt("LockLevel", 1), 3));
        }
        else
        {
            notenoughpoints.SetActive(true);
        }
    }
    /// <summary>
    /// Truck 4 costs 6000 and maps to playlock[2], lock4 and LockLevel 4.
    /// </summary>
    public void jeep4lock()
    {
        if (ScoreManager.Instance.totalscore >= 6000)
        {
            playlock[2].SetActive(true);
            lock4.SetActive(false);
            ScoreManager.Instance.totalscore = ScoreManager.Instance.totalscore - 6000;
            PlayerPrefs.SetInt("totalscore", ScoreManager.Instance.totalscore);
            PlayerPrefs.SetInt("LockLevel", Mathf.Max(PlayerPrefs.GetInt("LockLevel", 1), 4));
        }
        else
        {
            notenoughpoints.SetActive(true);
        }
    }
    /// <summary>
    /// Truck 5 costs 7000 and maps to playlock[3], lock5 and LockLevel 5. A failed check leaves the
    /// score unchanged and only shows the not-enough-points popup, which ok hides.
    /// </summary>
    public void jeep5lock()
    {
        if (ScoreManager.Instance.totalscore >= 7000)
        {
            playlock[3].SetActive(true);
            lock5.SetActive(false);
            ScoreManager.Instance.totalscore = ScoreManager.Instance.totalscore - 7000;
            PlayerPrefs.SetInt("totalscore", ScoreManager.Instance.totalscore);
            PlayerPrefs.SetInt("LockLevel", Mathf.Max(PlayerPrefs.GetInt("LockLevel", 1), 5));
        }
        else
        {
            notenoughpoints.SetActive(true);
        }
    }
    public void ok()
    {
        notenoughpoints.SetActive(false);
    }
    /// <summary>
    /// Switches to the HOWTOPLAY panel through mainstate; pressing Escape there returns to the menu
    /// in Update.
    /// </summary>
    public void OnHowToPlay()//How to play button
    {
        Invoke("ShowInterstitialAd", 0);
        GameManager.Instance.mainstate = GameManager.MainStates.HOWTOPLAY;
    }

    public void OnShare()//Share button
    {
        SocialNetworks.ShareURL(string.Empty, "https://play.google.com/store/apps/details?id=com.example.offroad.truck.driving");
    }
    public void OnMoreApps()//More apps button
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }

    /// <summary>
    /// Only opens the quit confirmation; Yes is what exits.
    /// </summary>
    public void OnQuit()//When quit for pop up
    {
        GameManager.Instance.mainstate = GameManager.MainStates.QUIT;
    }

    public void Yes()//Yes button of quit pop up to quit app
    {

        Application.Quit();

    }

    public void No()//No button of quit pop up to go back on main menu
    {
        Invoke("UnityInterstitalHezapAd", 0);
        Invoke("ShowBannerAd", 0);

        GameManager.Instance.mainstate = GameManager.MainStates.MENU;
    }

    /// <summary>
    /// Restores normal time so physics and the countdown run again, and hides the banner during
    /// play.
    /// </summary>
    public void OnResume()//Resumes the game on button press from pause menu
    {
        Time.timeScale = 1;
        Invoke("HideBannerAd", 0);

        GameManager.Instance.mainstate = GameManager.MainStates.GAME;
    }

    /// <summary>
    /// A time scale of 0 stops physics and makes Time.deltaTime zero, so the countdown in Update
    /// stops while paused.
    /// </summary>
    public void OnPause()//Pause the game on button press from game HUD
    {
        Time.timeScale = 0;
        Invoke("UnityInterstitalHezapAd", 0);
        Invoke("ShowBannerAd", 0);
        
        GameManager.Instance.mainstate = GameManager.MainStates.PAUSE;
    }

    /// <summary>
    /// Freezes time and clears firstone before reloading GamePlay, so the reloaded scene skips the
    /// first-load ads and its Start sets the time scale back to 1. If Soundchk is true, the sound
    /// pref is set to 0 and SoundOnOff runs before the reload.
    /// </summary>
    public void OnMenu()//Goes to main menu after game over or on button press from pause menu
    {
        Time.timeScale = 0;
        firstone = false;
        if (Soundchk)
        {
            PlayerPrefs.SetInt("sound", 0);
            SoundManager.Instance.soundOffButton.SetActive(true);
            SoundManager.Instance.SoundOnOff();

        }
        Application.LoadLevel("GamePlay");
        GameManager.Instance.mainstate = GameManager.MainStates.MENU;
       
    }

   

    /// <summary>
    /// Copies ScoreManager.totalscore into the two total-score labels. Start schedules it one
    /// second after load, and Update rewrites the same labels every frame.
    /// </summary>
    public void delayfcu()
    {
        ScoreManager.Instance.totalslevel.text = ScoreManager.Instance.totalscore.ToString() + " $";
        ScoreManager.Instance.Bestscore1.text = ScoreManager.Instance.totalscore.ToString();
    }

    /// <summary>
    /// Called when a level is finished. It adds a 300 bonus to the run score, adds the whole run
    /// score to the persistent total and updates the best single-run score. It then saves and
    /// switches to LEVELCOMPLETE, whose panel Update shows while setting the time scale to 0.
    /// </summary>
    public void levelcomplwtwspeeb()
    {
        // Example: a run score of 200 becomes 500, and a total of 1000 becomes 1500.
        StaticClass.score = StaticClass.score + 300;
        ScoreManager.Instance.totalscore = ScoreManager.Instance.totalscore + (int)StaticClass.score;

        // scorepref holds the best run score. A first completion stores the current score
        // outright; later runs replace it only when strictly higher, so with a best of 500 a new
        // 500 keeps the old value.
        if (PlayerPrefs.HasKey("scorepref"))
        {
            ScoreManager.Instance.score = PlayerPrefs.GetInt("scorepref");
            if (StaticClass.score > ScoreManager.Instance.score)
            {
                ScoreManager.Instance.Bestscore.text = ((int)StaticClass.score).ToString();
                PlayerPrefs.SetInt("scorepref", (int)StaticClass.score);
            }
            else
            {
                ScoreManager.Instance.Bestscore.text = ScoreManager.Instance.score.ToString();
            }
        }
        else
        {
            PlayerPrefs.SetInt("scorepref", (int)StaticClass.score);
            ScoreManager.Instance.Bestscore.text = ((int)StaticClass.score).ToString();
        }
        // PlayerPrefs.Save writes the new total and best to disk now, rather than waiting for a
        // normal exit.
        PlayerPrefs.SetInt("totalscore", ScoreManager.Instance.totalscore);
        PlayerPrefs.Save();

        // The state change and ads come before the unlock check below, so they happen even when
        // that check returns early.
        GameManager.Instance.mainstate = GameManager.MainStates.LEVELCOMPLETE;
        Invoke("UnityInterstitalHezapAd", 0);
        Invoke("ShowBannerAd", 0);

        // Completing level N stores N+1 as the highest unlocked level. Level 10 sets nothing.
        // Replaying an earlier level leaves the stored value as it is.
        if (levels < PlayerPrefs.GetInt("LevelLOcked", 1)) return;
        // Example: finishing level 4 while LevelLOcked is 4 stores 5, and Start uses that on the
        // next load to hide the level 5 padlock.
        if (levels == 1)
        {
            PlayerPrefs.SetInt("LevelLOcked", 2);
        }
        else if (levels == 2)
        {
            PlayerPrefs.SetInt("LevelLOcked", 3);
        }
        else if (levels == 3)
        {
            PlayerPrefs.SetInt("LevelLOcked", 4);
        }
        else if (levels == 4)
        {
            PlayerPrefs.SetInt("LevelLOcked", 5);
        }
        else if (levels == 5)
        {
            PlayerPrefs.SetInt("LevelLOcked", 6);
        }
        else if (levels == 6)
        {
            PlayerPrefs.SetInt("LevelLOcked", 7);
        }
        else if (levels == 7)
        {
            PlayerPrefs.SetInt("LevelLOcked", 8);
        }
        else if (levels == 8)
        {
            PlayerPrefs.SetInt("LevelLOcked", 9);
        }
        else if (levels == 9)
        {
            PlayerPrefs.SetInt("LevelLOcked", 10);
        }
     
    }

    /// <summary>
    /// Advances past the current level by combining a restart with the next level's setup.
    /// OnRestart only schedules OnRestarttime 0.2 s ahead, so the levelN call after it runs first
    /// and sets levels, and OnRestarttime then saves that new number. Example: with levels at 3,
    /// level4 sets it to 4, Selectedlevels is saved as 4, and the reloaded scene's Start loads
    /// level 4.
    /// </summary>
    public void NextLevelplay()
    {
         Invoke("ShowInterstitialAd", 0);

        if (levels == 1)
         {
             OnRestart();
             level2();


         }
         else if (levels == 2)
         {
             OnRestart();
             level3();

         }
         else if (levels == 3)
         {
             OnRestart();
             level4();

         }
         else if (levels == 4)
         {
             OnRestart();
             level5();

         }
         else if (levels == 5)
         {
             OnRestart();
             level6();

         }
         else if (levels == 6)
         {
             OnRestart();
             level7();

         }
         else if (levels == 7)
         {
             OnRestart();
			 
             level8();


         }
         else if (levels == 8)
         {
             OnRestart();
             level9();

         }

         else if (levels == 9)
         {
             OnRestart();
             level10();

         }
         else if (levels == 10)
         {
             // Level 10 has no next level, so nothing is restarted or loaded.
             Debug.Log("Coming Soon");
         }

    }
    /// <summary>
    /// Second half of a restart, run 0.2 s after OnRestart. Start in the reloaded scene reads the
    /// saved level, car and onrestart1 flag to skip the menus and start that level.
    /// </summary>
    public void OnRestarttime()
    {
        PlayerPrefs.SetInt("Selectedlevels", levels);
        PlayerPrefs.SetInt("SelectedPlayerCar", JeepButtonCounter);

        PlayerPrefs.SetInt   ("onrestart1",1);
        Application.LoadLevel("GamePlay");

        // Activates only selection[JeepButtonCounter - 1]; a counter outside 1..5 leaves the
        // markers as they are.
        if (JeepButtonCounter == 1)
        {
            selection[0].SetActive(true);
            selection[1].SetActive(false);
            selection[2].SetActive(false);
            selection[3].SetActive(false);
            selection[4].SetActive(false);
        }
        else if (JeepButtonCounter == 2)
        {
            selection[1].SetActive(true);
            selection[0].SetActive(false);
            selection[2].SetActive(false);
            selection[3].SetActive(false);
            selection[4].SetActive(false);
        }

        else if (JeepButtonCounter == 3)
        {
            selection[2].SetActive(true);
            selection[1].SetActive(false);
            selection[0].SetActive(false);
            selection[3].SetActive(false);
            selection[4].SetActive(false);
        }

        else if (JeepButtonCounter == 4)
        {
            selection[3].SetActive(true);
            selection[1].SetActive(false);
            selection[2].SetActive(false);
            selection[0].SetActive(false);
            selection[4].SetActive(false);
        }

        else if (JeepButtonCounter == 5)
        {
            selection[4].SetActive(true);
            selection[1].SetActive(false);
            selection[2].SetActive(false);
            selection[3].SetActive(false);
            selection[0].SetActive(false);
        }

    }

    /// <summary>
    /// The time scale must be 1 here because the 0.2 s Invoke of OnRestarttime follows the time
    /// scale and would not fire while it is 0. Clearing firstone keeps the reloaded scene from
    /// running the first-load ads.
    /// </summary>
    public void OnRestart()//Restarts the game after game over or on button press from pause menu
    {
        firstone = false;
        Time.timeScale = 1;
        Invoke("InterstitialHeyzapAd", 0);
        Invoke("HideBannerAd", 0);
        Invoke("OnRestarttime", 0.2f);
    }

    /// <summary>
    /// Opens the LEVELS state with the car-selection sub-panel showing; levelpannels later swaps in
    /// the level list.
    /// </summary>
    public void OnPlay()//Goes from main menu to the selection screen on button press from main menu
    {

        Time.timeScale = 1;
        Invoke("ShowInterstitialAd", 0);
        levelpannel.SetActive(false);

        jeepmenu.SetActive(true);
        GameManager.Instance.mainstate = GameManager.MainStates.LEVELS;

    }

    /// <summary>
    /// Runs five seconds after StartLevel, behind the loading screen. It enables the car controller
    /// on the object tagged Player, activates the chosen level's root and sets its time limit. For
    /// example, level 3 gets 170 seconds, which Update shows through GetTimeString and counts down.
    /// Levels outside 1..10 get neither a root nor a new time.
    /// </summary>
    public void StartLevel1()
    {
        GameObject.FindGameObjectWithTag("Player").GetComponent<RCC_CarControllerV3>().enabled=true;
        if (levels == 1)
        {
            time = 181;
            levelsArrayo[0].SetActive(true);
        }
        else if (levels == 2)
        {
            levelsArrayo[1].SetActive(true);
            time = 186;
        }
        else if (levels == 3)
        {
            levelsArrayo[2].SetActive(true);
            time = 170;
        }
        else if (levels == 4)
        {
            levelsArrayo[3].SetActive(true);
            time = 210;

        }
        else if (levels == 5)
        {
            levelsArrayo[4].SetActive(true);
            time = 210;

        }
        else if (levels == 6)
        {
            levelsArrayo[5].SetActive(true);
            time = 250;

        }
        else if (levels == 7)
        {
            levelsArrayo[6].SetActive(true);
            time = 210;

        }
        else if (levels == 8)
        {
            levelsArrayo[7].SetActive(true);
            time = 210;

        }
        else if (levels == 9)
        {
            levelsArrayo[8].SetActive(true);
            time = 250;

        }
        else if (levels == 10)
        {
            levelsArrayo[9].SetActive(true);
            time = 210;

        }

        // Hides the menu camera and garage slots 1 to 5; slot 0 is not touched here.
        mainmenuecam.SetActive(false);
        grageCarsArray[1].SetActive(false);
        grageCarsArray[2].SetActive(false);
        grageCarsArray[3].SetActive(false);
        grageCarsArray[4].SetActive(false);
        grageCarsArray[5].SetActive(false);


        // Saving the level and car here lets a later restart or the next menu load pick them up
        // again.
        PlayerPrefs.SetInt("Selectedlevels", levels);
        PlayerPrefs.SetInt("SelectedPlayerCar", JeepButtonCounter);

        // GAME makes Update show the HUD and start the countdown, and the loading overlay is
        // removed.
        GameManager.Instance.mainstate = GameManager.MainStates.GAME;
        isloading.SetActive(false);
    }
    public void StartLevel()//Shows the loading screen and starts the selected level after a delay
    {
        isloading.SetActive(true);
        // Invoke follows the time scale, so this five-second wait needs a scale above 0; Start,
        // OnPlay and OnRestart set it to 1.
        Invoke("StartLevel1", 5);

    }
    /// <summary>
    /// Shows the level list in place of car selection, while staying in the LEVELS state.
    /// </summary>
    public void levelpannels()
    {
        Invoke("HideBannerAd", 0);
        levelpannel.SetActive(true);
        jeepmenu.SetActive(false);
        

       
    }

    

    // Level selector
    public void level1()

    {
        // Each levelN button sets levels and activates its root, then calls StartLevel to show the
        // loading overlay. StartLevel1 sets the level's time limit and saves the choice five
        // seconds later.
        Invoke("ShowInterstitialAd", 0);
        Invoke("HideBannerAd", 0);
        levels = 1;
        levelsArrayo[0].SetActive(true);
        time = 50;
        StartLevel();


    }

    public void level2()

    {
        Invoke("ShowInterstitialAd", 0);
        Invoke("HideBannerAd", 0);
        levelsArrayo[1].SetActive(true);
        levels = 2;
        StartLevel();
        // level2 also caches the Player-tagged object and its transform in Player and playerCar at
        // the moment of the click.
        Player = GameObject.FindGameObjectWithTag("Player");
        playerCar = Player.transform;
    }

    public void level3()
    {
        Invoke("ShowInterstitialAd", 0);
        Invoke("HideBannerAd", 0);
        levels = 3;
        levelsArrayo[2].SetActive(true);
        StartLevel();
    }

    public void level4()
    {
        Invoke("ShowInterstitialAd", 0);
        Invoke("HideBannerAd", 0);
        levelsArrayo[3].SetActive(true);
        levels = 4;
       StartLevel();
    }

    public void level5()
    {
        Invoke("ShowInterstitialAd", 0);
        Invoke("HideBannerAd", 0);
        levelsArrayo[4].SetActive(true);
        levels = 5;
       StartLevel();

    }

    public void level6()
    {
        Invoke("ShowInterstitialAd", 0);
        Invoke("HideBannerAd", 0);
        levelsArrayo[5].SetActive(true);
        levels = 6;
        StartLevel();
    }
    public void level7()
    {
        Invoke("ShowInterstitialAd", 0);
        Invoke("HideBannerAd", 0);
        levelsArrayo[6].SetActive(true);
        levels = 7;
        StartLevel();
    }

    public void level8()
    {
        Invoke("ShowInterstitialAd", 0);
        Invoke("HideBannerAd", 0);
        levelsArrayo[7].SetActive(true);
        levels = 8;
       StartLevel();
    }

    public void level9()
    {
        Invoke("ShowInterstitialAd", 0);
        Invoke("HideBannerAd", 0);
        levelsArrayo[8].SetActive(true);
        levels = 9;
        StartLevel();
    }

    public void level10()
    {
        Invoke("ShowInterstitialAd", 0);
        Invoke("HideBannerAd", 0);
        levelsArrayo[9].SetActive(true);
        levels = 10;
        StartLevel();

    }

    
    public void Gameover()//Switches to the game over screen
    {

        // Update calls this when the countdown reaches zero. Leaving GAME stops further countdown,
        // so it runs once per timeout.
        GameManager.Instance.mainstate = GameManager.MainStates.GAMEOVER;
        Invoke("UnityInterstitalHezapAd", 0);
        Invoke("ShowBannerAd", 0);

    }





    /// <summary>
    /// Runs every frame. It refreshes the score labels, counts down the level timer, keeps the
    /// garage arrows and car markers in step with JeepButtonCounter, maps Escape to state changes,
    /// and shows the root panel for the current mainstate.
    /// </summary>
    void Update () {
        ScoreManager.Instance.totalslevel.text = ScoreManager.Instance.totalscore.ToString() + " $";
        ScoreManager.Instance.Bestscore1.text = ScoreManager.Instance.totalscore.ToString()+" $";

        if (GameManager.Instance.mainstate == GameManager.MainStates.GAME)
        {
            // Time.deltaTime is scaled, so pausing with a time scale of 0 stops the clock.
            // Example: starting from 181, the label shows GetTimeString(181), and after 181
            // seconds of play Gameover runs.
            time -= Time.deltaTime;
            timer.text = "" + ScoreManager.Instance.GetTimeString((int)time);
            if (time <= 0)
            {
                Gameover();
            }

        }

        levelnum.text  = "" + levels.ToString() + "/10";

        // The arrows mirror the guards in Next and Previous, so the buttons keep the counter
        // within 1..5.
        if (JeepButtonCounter < 5)
        {
            nextButton.SetActive(true);
        }
        else
        {
            nextButton.SetActive(false);
        }
        if (JeepButtonCounter > 1)
        {
            previousButton.SetActive(true);
        }
        else
        {
            previousButton.SetActive(false);
        }
        // Next has already raised the counter, so the car just left is at 0-based slot
        // JeepButtonCounter - 2; after Previous it is at slot JeepButtonCounter. Example: Next
        // from 2 shows slot 2, and this hides slot 1. isNext starts false, so after Start this
        // hides the slot above the saved car, including the extra one Start shows on a restart.
        if (isNext)
        {
            grageCarsArray[JeepButtonCounter - 2].SetActive(false);
            PlayerPrefs.SetInt("SelectedPlayerCar", JeepButtonCounter);
        }
        else
        {
            grageCarsArray[JeepButtonCounter].SetActive(false);
            PlayerPrefs.SetInt("SelectedPlayerCar", JeepButtonCounter);
        }

        // For a counter of 1 to 5, exactly one selection and one playselection entry end up active
        // and playselection[5] is off; other values change nothing here.
        if (JeepButtonCounter == 1)
        {
            playselection[0].SetActive(true);
            playselection[1].SetActive(false);
            playselection[2].SetActive(false);
            playselection[3].SetActive(false);
            playselection[4].SetActive(false);
            playselection[5].SetActive(false);
            selection[0].SetActive(true);
            selection[1].SetActive(false);
            selection[2].SetActive(false);
            selection[3].SetActive(false);
            selection[4].SetActive(false);
        }
        else if (JeepButtonCounter == 2)
        {
            selection[1].SetActive(true);
            selection[0].SetActive(false);
            selection[2].SetActive(false);
            selection[3].SetActive(false);
            selection[4].SetActive(false);

            playselection[0].SetActive(false);
            playselection[1].SetActive(true);
            playselection[2].SetActive(false);
            playselection[3].SetActive(false);
            playselection[4].SetActive(false);
            playselection[5].SetActive(false);
        }
        else if (JeepButtonCounter == 3)
        {
            selection[2].SetActive(true);
            selection[1].SetActive(false);
            selection[0].SetActive(false);
            selection[3].SetActive(false);
            selection[4].SetActive(false);

            playselection[0].SetActive(false);
            playselection[1].SetActive(false);
            playselection[2].SetActive(true);
            playselection[3].SetActive(false);
            playselection[4].SetActive(false);
            playselection[5].SetActive(false);
        }
        else if (JeepButtonCounter == 4)
        {
            selection[3].SetActive(true);
            selection[1].SetActive(false);
            selection[2].SetActive(false);
            selection[0].SetActive(false);
            selection[4].SetActive(false);

            playselection[0].SetActive(false);
            playselection[1].SetActive(false);
            playselection[2].SetActive(false);
            playselection[3].SetActive(true);
            playselection[4].SetActive(false);
            playselection[5].SetActive(false);

        }
        else if (JeepButtonCounter == 5)
        {
            selection[4].SetActive(true);
            selection[1].SetActive(false);
            selection[2].SetActive(false);
            selection[3].SetActive(false);
            selection[0].SetActive(false);

            playselection[0].SetActive(false);
            playselection[1].SetActive(false);
            playselection[2].SetActive(false);
            playselection[3].SetActive(false);
            playselection[4].SetActive(true);
            playselection[5].SetActive(false);
        }


        // Main menu    ->  Quit
        if (Input.GetKeyDown(KeyCode.Escape) && (GameManager.Instance.mainstate == GameManager.MainStates.MENU))
        {
            // The Escape tests form one else-if chain, so a single key press makes at most one
            // transition; GAMEOVER and LEVELCOMPLETE have no Escape branch.
            GameManager.Instance.mainstate = GameManager.MainStates.QUIT;

        }

        // Quit         ->  Main menu
        else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.QUIT)
        {
            Invoke("UnityInterstitalHezapAd", 0);
            GameManager.Instance.mainstate = GameManager.MainStates.MENU;
        }

        // Paused       ->  Game
        else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.PAUSE)
        {
            Invoke("ShowUnityAd", 0);
            GameManager.Instance.mainstate = GameManager.MainStates.GAME;
            // OnResume sets GAME again, restores the time scale to 1 and hides the banner.
            OnResume();
        }

        // Game         ->  Paused
        else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.GAME)
        {
            Invoke("ShowUnityAd", 0);
            GameManager.Instance.mainstate = GameManager.MainStates.PAUSE;
            // OnPause sets the time scale to 0 and schedules its own interstitial and banner, in
            // addition to the ad scheduled here.
            OnPause();
        }

        else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.LEVELS)
        {
            Invoke("ShowUnityAd", 0);
            GameManager.Instance.mainstate = GameManager.MainStates.MENU;
        }

        else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.HOWTOPLAY)
        {
            Invoke("ShowUnityAd", 0);
            GameManager.Instance.mainstate = GameManager.MainStates.MENU;
        }



        //Players current state in game and show that state

        if (GameManager.Instance.mainstate == GameManager.MainStates.GAME)
        {
            // Each state branch reconfigures the eight root panels only when its own panel is
            // inactive, so the SetActive calls run once per state change rather than every frame.
            if (!gameHUDObj.activeSelf)
            {
                gameHUDObj.SetActive(true);
                mainMenuObj.SetActive(false);
                levelsObj.SetActive(false);
                pauseObj.SetActive(false);
                gameOverObj.SetActive(false);
                levelCompleteObj.SetActive(false);
                howToPlayObj.SetActive(false);
                quitObj.SetActive(false);
                
            }
        }

        else if (GameManager.Instance.mainstate == GameManager.MainStates.MENU)
        {
            if (!mainMenuObj.activeSelf)
            {
                gameHUDObj.SetActive(false);
                mainMenuObj.SetActive(true);
                levelsObj.SetActive(false);
                pauseObj.SetActive(false);
                gameOverObj.SetActive(false);
                levelCompleteObj.SetActive(false);
                howToPlayObj.SetActive(false);
                quitObj.SetActive(false);
            }
        }
        else if (GameManager.Instance.mainstate == GameManager.MainStates.LEVELS)
        {
            if (!levelsObj.activeSelf)
            {
                gameHUDObj.SetActive(false);
                mainMenuObj.SetActive(false);
                levelsObj.SetActive(true);
                pauseObj.SetActive(false);
                gameOverObj.SetActive(false);
                levelCompleteObj.SetActive(false);
                howToPlayObj.SetActive(false);
                quitObj.SetActive(false);
            }
        }

        else if (GameManager.Instance.mainstate == GameManager.MainStates.PAUSE)
        {
            if (!pauseObj.activeSelf)
            {
                gameHUDObj.SetActive(false);
                mainMenuObj.SetActive(false);
                levelsObj.SetActive(false);
                pauseObj.SetActive(true);
                gameOverObj.SetActive(false);
                levelCompleteObj.SetActive(false);
                howToPlayObj.SetActive(false);
                quitObj.SetActive(false);
            }
        }

        else if (GameManager.Instance.mainstate == GameManager.MainStates.GAMEOVER)
        {
            if (!gameOverObj.activeSelf)
            {
                gameHUDObj.SetActive(false);
                mainMenuObj.SetActive(false);
                levelsObj.SetActive(false);
                pauseObj.SetActive(false);
                gameOverObj.SetActive(true);
                levelCompleteObj.SetActive(false);
                howToPlayObj.SetActive(false);
                quitObj.SetActive(false);
            }
        }

        else if (GameManager.Instance.mainstate == GameManager.MainStates.LEVELCOMPLETE)
        {
            if (!levelCompleteObj.activeSelf)
            {
                // Entering LEVELCOMPLETE also sets the time scale to 0, freezing the game behind
                // the panel. OnRestart, which NextLevelplay also uses, and Start after a reload
                // set it back to 1.
                Time.timeScale = 0;
                gameHUDObj.SetActive(false);
                mainMenuObj.SetActive(false);
                levelsObj.SetActive(false);
                pauseObj.SetActive(false);
                gameOverObj.SetActive(false);
                levelCompleteObj.SetActive(true);
                howToPlayObj.SetActive(false);
                quitObj.SetActive(false);
            }
        }
        else if (GameManager.Instance.mainstate == GameManager.MainStates.HOWTOPLAY)
        {
            if (!howToPlayObj.activeSelf)
            {
                gameHUDObj.SetActive(false);
                mainMenuObj.SetActive(false);
                levelsObj.SetActive(false);
                pauseObj.SetActive(false);
                gameOverObj.SetActive(false);
                levelCompleteObj.SetActive(false);
                howToPlayObj.SetActive(true);
                quitObj.SetActive(false);
            }

        }

        else if (GameManager.Instance.mainstate == GameManager.MainStates.QUIT)
        {
            if (!quitObj.activeSelf)
            {
                gameHUDObj.SetActive(false);
                mainMenuObj.SetActive(false);
                levelsObj.SetActive(false);
                pauseObj.SetActive(false);
                gameOverObj.SetActive(false);
                levelCompleteObj.SetActive(false);
                howToPlayObj.SetActive(false);
                quitObj.SetActive(true);
            }
        }

    }

    /// <summary>
    /// Shows the next car at 0-based slot JeepButtonCounter, which equals the 1-based number of the
    /// next car. It then raises the counter and marks the step as forward, and Update hides the
    /// previous car on the next frame. Example: from 1, slot 1 (car 2) appears and the counter
    /// becomes 2.
    /// </summary>
    public void Next()
    {
        if (JeepButtonCounter < 5)
        {
            switch (JeepButtonCounter)
            {
                case 1:
                    grageCarsArray[JeepButtonCounter].SetActive(true);
                    isNext = true;
                    JeepButtonCounter++;

                    break;
                case 2:
                    grageCarsArray[JeepButtonCounter].SetActive(true);
                    isNext = true;
                    isNotDisableFunction = false;
                    JeepButtonCounter++;

                    break;
                case 3:
                    grageCarsArray[JeepButtonCounter].SetActive(true);
                    isNext = true;
                    isNotDisableFunction = false;
                    JeepButtonCounter++;
                    break;
               
                case 4:
                    grageCarsArray[JeepButtonCounter].SetActive(true);
                    isNext = true;
                    isNotDisableFunction = false;
                    JeepButtonCounter++;

                    break;

                 case 5:
                    grageCarsArray[JeepButtonCounter].SetActive(true);
                    isNext = true;
                    isNotDisableFunction = false;
                    JeepButtonCounter++;

                    break;



            }
        }
    }

    /// <summary>
    /// Shows the previous car at slot JeepButtonCounter - 2, lowers the counter and marks the step
    /// as backward, so Update hides slot JeepButtonCounter, the car just left. Example: from 3,
    /// slot 1 (car 2) appears and Update hides slot 2.
    /// </summary>
    public void Previous()
    {
        if (JeepButtonCounter > 1)
        {
            switch (JeepButtonCounter)
                {
                    case 1:
                        grageCarsArray[JeepButtonCounter - 2].SetActive(true);
                        isNext = false;
                        JeepButtonCounter--;
                        break;
                    case 2:
                        grageCarsArray[JeepButtonCounter - 2].SetActive(true);
                        isNext = false;
                        isNotDisableFunction = false;
                        JeepButtonCounter--;
                        break;
                    case 3:
                        grageCarsArray[JeepButtonCounter - 2].SetActive(true);
                        isNext = false;
                        isNotDisableFunction = false;
                        JeepButtonCounter--;
                        break;
                    case 4:
                        grageCarsArray[JeepButtonCounter - 2].SetActive(true);
                        isNext = false;
                        isNotDisableFunction = false;
                        JeepButtonCounter--;

                        break;
                    case 5:
                        grageCarsArray[JeepButtonCounter - 2].SetActive(true);
                        isNext = false;
                        isNotDisableFunction = false;
                        JeepButtonCounter--;

                        break;
                }
        }
    }

}
