/*
 * Checks the GamePlay scene's screens, locks, shop, timer and saved progress by driving it as the
 * example program does. Each test starts with Launch, which resets static state and in-memory
 * saved values and then builds the scene, and then passes commands to Program.Execute. Assertions
 * read the placeholders' shown state, the GameManager state and PlayerPrefs.
 */
using AssemblyCSharp;
using UnityEngine;
using Xunit;
using States = GameManager.MainStates;

// Each test launches the example's GamePlay scene afresh and plays it through Program.Execute.
public class GameTests
{
    /// <summary>
    /// Program.Gui is replaced whenever the scene is rebuilt, so this always reads the current
    /// scene's manager.
    /// </summary>
    static GUIManager Gui { get { return Program.Gui; } }
    static States State { get { return GameManager.Instance.mainstate; } }

    static void Launch(params (string key, int value)[] saved)
    {
        // These GUIManager statics survive scene reloads and earlier tests, so each launch sets
        // them back to true first.
        GUIManager.firstone = GUIManager.Soundchk = GUIManager.Soundchk2 = true;
        // An earlier test's "Yes" sets Quitting, and nothing else clears it.
        PlayerLoop.Quitting = false;
        // A null path empties the saved values, reads no file and makes Save write nothing.
        PlayerPrefs.Open(null);
        // Values are stored before the scene is built, so the Awake methods (ScoreManager reads
        // "totalscore") already see them.
        foreach (var (key, value) in saved) PlayerPrefs.SetInt(key, value);
        Program.Launch();
    }

    static void Do(params string[] commands)
    {
        // Execute returns null only when it took the command, so a refused press fails the test
        // here.
        foreach (string command in commands) Assert.Null(Program.Execute(command));
    }

    [Fact]
    public void FirstLaunchShowsTheMenuAndSavedProgressOpensLocks()
    {
        Launch();
        Assert.Equal(States.MENU, State);
        // Placeholder shows only names like level2lock and lock2; the main menu and first garage
        // truck start hidden, so their being shown comes from the game's own start-up.
        Assert.True(Gui.mainMenuObj.activeSelf && Gui.grageCarsArray[0].activeSelf && Gui.level2lock.activeSelf && Gui.lock2.activeSelf);
        Assert.Equal(1, AudioListener.volume);

        // A second Launch in the same test rebuilds the scene and drops the first launch's saved
        // values.
        Launch(("LevelLOcked", 4), ("LockLevel", 3), ("totalscore", 5000));
        Assert.False(Gui.level4lock.activeSelf || Gui.lock3.activeSelf);
        Assert.True(Gui.level5lock.activeSelf && Gui.lock4.activeSelf && Gui.playlock[1].activeSelf);
        Assert.Equal("5000 $", ScoreManager.Instance.totalslevel.text);
    }

    [Fact]
    public void MenuButtonsOpenTheirScreens()
    {
        Launch();
        Do("OnPlay");
        Assert.True(State == States.LEVELS && Gui.levelsObj.activeSelf);
        Do("OnHowToPlay");
        Assert.True(State == States.HOWTOPLAY && Gui.howToPlayObj.activeSelf);
        Do("OnQuit");
        Assert.True(Gui.quitObj.activeSelf);
        Do("No");
        Assert.True(State == States.MENU && Gui.mainMenuObj.activeSelf);
        Do("OnQuit", "Yes");
        Assert.True(PlayerLoop.Quitting);
    }

    [Fact]
    public void EscapeStepsBack()
    {
        Launch();
        Do("esc");
        Assert.Equal(States.QUIT, State);
        Do("esc", "OnPlay", "esc");
        Assert.Equal(States.MENU, State);
        Do("OnHowToPlay", "esc");
        Assert.Equal(States.MENU, State);
        // "wait 5" runs Math.Round(5 / (1/64)) = 320 frames.
        Do("OnPlay", "levelpannels", "level1", "wait 5", "esc");
        Assert.True(State == States.PAUSE && Time.timeScale == 0);
        Do("esc");
        Assert.True(State == States.GAME && Time.timeScale == 1);
    }

    [Fact]
    public void GarageNextAndPreviousChangeTheTruck()
    {
        Launch();
        Do("OnPlay", "Next");
        Assert.True(Gui.grageCarsArray[1].activeSelf && !Gui.grageCarsArray[0].activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("SelectedPlayerCar"));
        Do("Next", "Next", "Next", "Next");
        Assert.True(Gui.grageCarsArray[4].activeSelf && !Gui.nextButton.activeSelf);
        Do("Previous", "Previous", "Previous", "Previous");
        Assert.True(Gui.grageCarsArray[0].activeSelf && !Gui.grageCarsArray[1].activeSelf && !Gui.previousButton.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("SelectedPlayerCar"));
    }

    [Fact]
    public void TruckShopSellsAtThePriceAndNeverLowersLockLevel()
    {
        Launch(("totalscore", 13000));
        Do("jeep5lock", "jeep4lock");
        Assert.True(Gui.playlock[3].activeSelf && Gui.playlock[2].activeSelf && !Gui.lock4.activeSelf && !Gui.notenoughpoints.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("totalscore"));
        Assert.Equal(5, PlayerPrefs.GetInt("LockLevel"));
        Do("jeep2lock");
        Assert.True(Gui.notenoughpoints.activeSelf && Gui.lock2.activeSelf);
        Do("ok");
        Assert.False(Gui.notenoughpoints.activeSelf);
    }

    [Fact]
    public void LevelButtonLoadsThenStartsTheLevelWithTheChosenTruck()
    {
        Launch(("LockLevel", 2));
        Do("OnPlay", "Next", "Next");
        // With LockLevel 2, the third truck's play button is covered, so Execute answers with a
        // reason instead of null.
        Assert.NotNull(Program.Execute("levelpannels"));
        Do("Previous", "levelpannels");
        // No "LevelLOcked" value is saved, so level2lock starts shown and covers level2.
        Assert.NotNull(Program.Execute("level2"));
        Do("level1");
        Assert.True(Gui.isloading.activeSelf && State != States.GAME);
        Do("wait 5");
        Assert.True(State == States.GAME && Gui.gameHUDObj.activeSelf && !Gui.isloading.activeSelf);
        Assert.Equal("3:00", Gui.timer.text);
        Assert.True(Gui.selection[1].GetComponent<RCC_CarControllerV3>().enabled);
    }

    [Fact]
    public void TimerCountsDownOnlyWhilePlayingThenGameOver()
    {
        Launch();
        Do("OnPlay", "levelpannels", "level1", "wait 4");
        // Four seconds into the level, the timer text is still empty.
        Assert.Equal("", Gui.timer.text);
        // While paused, Time.timeScale is 0, so the clock stops and the 30 seconds of frames count
        // for nothing; only about one second passes on the timer.
        Do("wait 2", "OnPause", "wait 30");
        Assert.Equal("2:59", Gui.timer.text);
        Do("OnResume", "wait 178");
        Assert.Equal(States.GAME, State);
        Do("wait 2");
        Assert.True(State == States.GAMEOVER && Gui.gameOverObj.activeSelf);
    }

    [Fact]
    public void LevelCompletePaysAndUnlocksWithoutLoweringOnReplay()
    {
        Launch();
        // Covered only looks at lock icons, so a level button can be pressed straight from the
        // menu.
        Do("level1", "levelcomplwtwspeeb");
        Assert.True(State == States.LEVELCOMPLETE && Gui.levelCompleteObj.activeSelf && Time.timeScale == 0);
        Assert.Equal(300, StaticClass.score);
        Assert.Equal(300, PlayerPrefs.GetInt("totalscore"));
        Assert.Equal("300", ScoreManager.Instance.Bestscore.text);
        Assert.Equal(2, PlayerPrefs.GetInt("LevelLOcked"));

        // Saved values higher than this run's result check that a replay keeps the higher best
        // score and unlock level.
        Launch(("LevelLOcked", 6), ("scorepref", 900), ("totalscore", 100));
        Do("level1", "levelcomplwtwspeeb");
        // The earlier 100 points plus this level's 300 give 400.
        Assert.Equal(400, PlayerPrefs.GetInt("totalscore"));
        Assert.Equal("900", ScoreManager.Instance.Bestscore.text);
        Assert.Equal(6, PlayerPrefs.GetInt("LevelLOcked"));
    }

    [Fact]
    public void NextLevelAndRestartReloadIntoTheLevel()
    {
        Launch(("LockLevel", 2));
        Do("OnPlay", "Next", "levelpannels", "level1", "wait 5", "levelcomplwtwspeeb", "NextLevelplay", "wait 6");
        Assert.True(State == States.GAME && Gui.levels == 2 && Gui.levelsArrayo[1].activeSelf);
        Assert.Equal("3:05", Gui.timer.text);
        Do("OnPause", "OnRestart", "wait 6");
        Assert.True(State == States.GAME && Gui.levels == 2 && Gui.selection[1].activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("SelectedPlayerCar"));

        Launch(("LevelLOcked", 10));
        Do("level10", "wait 5", "levelcomplwtwspeeb");
        // A reference to the current manager is kept so the test can check that NextLevelplay on
        // level 10 loads no new scene.
        GUIManager level10 = Gui;
        Do("NextLevelplay", "wait 6");
        Assert.True(Gui == level10 && Gui.levels == 10);
    }

    [Fact]
    public void MenuButtonReloadsIntoTheMainMenu()
    {
        Launch();
        GUIManager first = Gui;
        Do("OnPlay", "levelpannels", "level1", "wait 6", "OnPause", "OnMenu");
        // OnMenu reloads the scene, so Gui is a new object and GUIManager.Instance must point to
        // it.
        Assert.True(Gui != first && State == States.MENU && Gui.mainMenuObj.activeSelf && !Gui.gameHUDObj.activeSelf);
        Assert.Same(Gui, GUIManager.Instance);
        Assert.Equal(1, Time.timeScale);
    }

    [Theory]
    [InlineData(181, "3:01")]
    [InlineData(50, "0:50")]
    [InlineData(0, "0:00")]
    public void TimeStringIsMinutesAndSeconds(int seconds, string shown)
    {
        Assert.Equal(shown, new ScoreManager().GetTimeString(seconds));
    }
}
