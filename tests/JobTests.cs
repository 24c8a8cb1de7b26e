/*
 * Tests the menu scripts by driving them with the same Player helpers and SendMessage calls the
 * console host uses, then checking the engine's static state (PlayerPrefs, active scene,
 * Time.timeScale, quality level) and the text written to Console. The constructor resets that
 * state and redirects Console to a fresh StringWriter, so each test starts with no prefs, time
 * stopped, quality 0 and a scene named "Game". Calls to the Android activity are seen only as the
 * "activity: Method(args)" lines that AndroidJavaObject.Call prints, and links as "OpenURL: "
 * lines.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// PlayerPrefs, the scene, time and quality are the engine's static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job of the menus, through the scripts as the player joins them: objects made as
/// the example makes them, Start, Update and buttons sent as messages, and what reaches the
/// activity read from what it prints.
/// </summary>
public class JobTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this writer holds only the output of the
    /// current test.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    public JobTests()
    {
        // With no keys stored, a read such as GetInt(key, 1) returning 0 proves the script wrote 0
        // rather than leaving the key missing.
        PlayerPrefs.DeleteAll();
        // Time starts stopped so the pause tests can see Reset, Continue and Yes set timeScale
        // back to 1.
        Time.timeScale = 0f;
        QualitySettings.SetQualityLevel(0);
        // Loading by name gives a named scene with buildIndex -1, so a later index of 1 or a new
        // name can only come from the script under test.
        SceneManager.LoadScene("Game");
        Console.SetOut(output);
    }

    /// <summary>
    /// All text printed so far in this test: activity calls, opened URLs and Debug.Log lines alike.
    /// </summary>
    string Activity => output.ToString();

    /// <summary>
    /// Empty after a load by index, since such a scene is recorded with no name.
    /// </summary>
    static string Scene => SceneManager.GetActiveScene().name;

    /// <summary>
    /// AndroidTool's Awake sets AndroidTool.single before the Menu starts; the Menu itself gets
    /// Start only, not Awake.
    /// </summary>
    static Menu StartedMenu()
    {
        Player.Create<AndroidTool>().SendMessage("Awake");
        Menu menu = Player.Create<Menu>();
        menu.SendMessage("Start");
        return menu;
    }

    [Fact]
    public void SplashLoadsBuildSceneOne()
    {
        // Built with new rather than Player.Create, so no public GameObject field is filled; only
        // Start is sent.
        new Splansh().SendMessage("Start");
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void SignInPanelFollowsDengluEachFrame()
    {
        DengLu login = Player.Create<DengLu>();
        login.SendMessage("Start");
        Assert.Contains("activity: Login()", Activity);
        // The panel is checked after each Update, so every flag change below is followed by an
        // Update before the assertion.
        login.SendMessage("Update");
        Assert.False(login.DengLuPanel.activeSelf);
        login.SendMessage("LoginSetTrue");
        login.SendMessage("Update");
        Assert.True(login.DengLuPanel.activeSelf);
        login.SendMessage("LoginSetFalse");
        login.SendMessage("Update");
        Assert.False(login.DengLuPanel.activeSelf);
        login.SendMessage("LoginSetTrue");
        login.SendMessage("Update");
        // Sent directly, the way the activity's message arrives; Player.Press refuses names ending
        // in "CallBack", so only SendMessage can deliver it.
        login.SendMessage("QQCallBack");
        Assert.Equal(0, PlayerPrefs.GetInt("denglu", 1));
        Assert.False(login.DengLuPanel.activeSelf);
    }

    [Fact]
    public void QQAndWeChatSignInReachTheActivity()
    {
        DengLu login = Player.Create<DengLu>();
        login.SendMessage("QQdengLu");
        login.SendMessage("WeiXindengLu");
        Assert.Contains("activity: QQdenglu()", Activity);
        Assert.Contains("activity: WeiXindenglu()", Activity);
    }

    [Fact]
    public void MenuStartClearsRunFlagsAndSeedsOnlyTheFirstLaunch()
    {
        string[] runFlags = { "EndLevel", "FREEMODE", "NonStopMode", "SurvivalMode", "Grannynumber", "Easy1", "Robot1", "Granny1" };
        // Each flag is set to 1 first, so reading 0 afterwards proves Menu's Start wrote it.
        Array.ForEach(runFlags, key => PlayerPrefs.SetInt(key, 1));
        Menu menu = StartedMenu();
        Array.ForEach(runFlags, key => Assert.Equal(0, PlayerPrefs.GetInt(key, 1)));
        Assert.Equal(1, PlayerPrefs.GetInt("LevelUnlock"));
        Assert.Equal(1, PlayerPrefs.GetInt("FirstRun"));
        Assert.Equal(0, PlayerPrefs.GetInt("Easy", 1));

        // FirstRun is now 1, so a second Start must leave these changed values alone: seeding
        // happens on the first launch only.
        PlayerPrefs.SetInt("LevelUnlock", 30);
        PlayerPrefs.SetInt("Easy", 1);
        menu.SendMessage("Start");
        Assert.Equal(30, PlayerPrefs.GetInt("LevelUnlock"));
        Assert.Equal(1, PlayerPrefs.GetInt("Easy"));
    }

    /// <summary>
    /// Columns are the button, the Map value it must store and the scene it must load; map 0 to 4
    /// follows the same scene order BackLevels uses.
    /// </summary>
    [Theory]
    [InlineData("House", 0, "Levels")]
    [InlineData("Office", 1, "Level2")]
    [InlineData("Supermarket", 2, "Level3")]
    [InlineData("PizzaHouse", 3, "Level4")]
    [InlineData("aMuseum", 4, "Level5")]
    public void MapButtonShowsTheAdStoresTheMapAndLoadsItsLevels(string button, int map, string scene)
    {
        Menu menu = StartedMenu();
        PlayerPrefs.SetInt("EndLevel", 1);
        PlayerPrefs.SetInt("ExitMenu", 1);
        menu.SendMessage(button);
        Assert.Contains("activity: Ad2Func()", Activity);
        Assert.Equal(0, PlayerPrefs.GetInt("EndLevel", 1));
        Assert.Equal(0, PlayerPrefs.GetInt("ExitMenu", 1));
        Assert.Equal(map, PlayerPrefs.GetInt("Map", -1));
        Assert.Equal(scene, Scene);
    }

    [Fact]
    public void LevelButtonsStoreTheLevelAndEveryTenthSetsFreeMode()
    {
        Menu menu = StartedMenu();
        // ToString("00") pads the button name, e.g. 7 gives "Level07"; only 10, 20, 30, 40 and 50
        // give level % 10 == 0 and so expect FREEMODE 1.
        for (int level = 1; level <= 50; level++)
        {
            // FREEMODE and the scene are reset each pass so the values read back come from this
            // press alone.
            PlayerPrefs.SetInt("FREEMODE", 0);
            SceneManager.LoadScene("Levels");
            menu.SendMessage("Level" + level.ToString("00"));
            Assert.Equal(level, PlayerPrefs.GetInt("Level"));
            Assert.Equal("Loading", Scene);
            Assert.Equal(level % 10 == 0 ? 1 : 0, PlayerPrefs.GetInt("FREEMODE"));
        }
    }

    /// <summary>
    /// The last column is the value Easy1, Robot1 and Granny1 must hold: 0 after NonStop, 1 after
    /// survival.
    /// </summary>
    [Theory]
    [InlineData("NonStop", "NonStopMode", 0)]
    [InlineData("aSurvivalMode", "SurvivalMode", 1)]
    public void EndlessAndSurvivalRunsStartLevelOneOnARandomMap(string button, string mode, int flags)
    {
        Menu menu = StartedMenu();
        PlayerPrefs.SetInt("ExitMenu", 1);
        PlayerPrefs.SetInt("EndLevel", 1);
        menu.SendMessage(button);
        Assert.Equal(1, PlayerPrefs.GetInt("Level"));
        Assert.Equal(0, PlayerPrefs.GetInt("ExitMenu", 1));
        Assert.Equal(0, PlayerPrefs.GetInt("EndLevel", 1));
        // The map is drawn at random, so only its range 0 to 4 is checked.
        Assert.InRange(PlayerPrefs.GetInt("Map", -1), 0, 4);
        Assert.Equal("Loading", Scene);
        Assert.Equal(1, PlayerPrefs.GetInt(mode));
        Assert.All(new[] { "Easy1", "Robot1", "Granny1" }, key => Assert.Equal(flags, PlayerPrefs.GetInt(key)));
    }

    [Theory]
    [InlineData("EasyMode", "Easy")]
    [InlineData("aGrannyMode", "Granny")]
    [InlineData("aRobotMode", "Robot")]
    public void DifficultyTogglesFlipFromMissing(string button, string key)
    {
        // The Menu is not started, so each key is missing; the first press must store 1 and the
        // second 0.
        Menu menu = Player.Create<Menu>();
        menu.SendMessage(button);
        Assert.Equal(1, PlayerPrefs.GetInt(key));
        menu.SendMessage(button);
        Assert.Equal(0, PlayerPrefs.GetInt(key, 1));
    }

    [Fact]
    public void NavigationLoadsItsScenesAndBackLevelsFollowsTheMap()
    {
        Menu menu = StartedMenu();
        menu.SendMessage("Menu1");
        Assert.Equal("Menu", Scene);
        SceneManager.LoadScene("Loading");
        menu.SendMessage("BackMap");
        Assert.Equal("Menu", Scene);
        // Splitting on the text yields one piece more than it occurs, so a length of 3 means
        // exactly two Ad2Func calls printed so far.
        Assert.Equal(2, Activity.Split("activity: Ad2Func()").Length - 1);
        menu.SendMessage("BackMain");
        Assert.Equal("Main", Scene);

        string[] levelScenes = { "Levels", "Level2", "Level3", "Level4", "Level5" };
        for (int map = 0; map < levelScenes.Length; map++)
        {
            PlayerPrefs.SetInt("Map", map);
            menu.SendMessage("BackLevels");
            Assert.Equal(levelScenes[map], Scene);
        }
        // Scene is reset to "Main" so that Map 5, outside 0 to 4, is shown to load nothing.
        SceneManager.LoadScene("Main");
        PlayerPrefs.SetInt("Map", 5);
        menu.SendMessage("BackLevels");
        Assert.Equal("Main", Scene);
    }

    [Fact]
    public void MenuLinksReachTheActivityAndTheCountHidesMoreGames()
    {
        Menu menu = StartedMenu();
        menu.SendMessage("MoreGame");
        menu.SendMessage("KeFu");
        menu.SendMessage("YinSi");
        Assert.Contains("activity: MoreGame()", Activity);
        Assert.Contains("activity: KeFu()", Activity);
        Assert.Contains("activity: YinSi()", Activity);
        // Sent with no argument; SendMessage passes null if the method takes a parameter.
        menu.SendMessage("GetNum_CallBack");
        Assert.False(menu.MoreGameButton.activeSelf);
    }

    [Fact]
    public void MenuUpdateMirrorsTheStoredValues()
    {
        string[] keys = { "Map", "Level", "LevelUnlock", "Weapon", "Weapon2", "Gold", "Easy", "Robot", "Granny", "Grannyinitwave" };
        for (int i = 0; i < keys.Length; i++)
        {
            // Each key gets i + 1, giving every field a distinct value from 1 to 10 in the same
            // order as the array below.
            PlayerPrefs.SetInt(keys[i], i + 1);
        }
        Menu menu = Player.Create<Menu>();
        menu.SendMessage("Update");
        int[] mirrored = { menu.Map, menu.Level, menu.LevelUnlocked, menu.Weapon, menu.Weapon2, menu.Gold,
            menu.EasyZombie, menu.EasyRobot, menu.EasyGranny, menu.Grannyinit };
        Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 }, mirrored);
    }

    [Fact]
    public void QualityButtonsShowOnlyTheirCheckAndOtherLevelsLeaveThem()
    {
        Menugraphicspause pause = Player.Create<Menugraphicspause>();
        string[] buttons = { "Low", "Medium", "High" };
        // The button at index i must set quality level i and show only the matching check.
        for (int level = 0; level < buttons.Length; level++)
        {
            pause.SendMessage(buttons[level]);
            pause.SendMessage("Update");
            Assert.Equal(level, QualitySettings.GetQualityLevel());
            Assert.Equal(new[] { level == 0, level == 1, level == 2 },
                new[] { pause.check1.activeSelf, pause.check2.activeSelf, pause.check3.activeSelf });
        }
        // Level 3 has no button; after Update the checks must keep the state High left, check3
        // alone shown.
        QualitySettings.SetQualityLevel(3);
        pause.SendMessage("Update");
        Assert.Equal(new[] { false, false, true }, new[] { pause.check1.activeSelf, pause.check2.activeSelf, pause.check3.activeSelf });
    }

    [Fact]
    public void PausePanelConfirmsResumesRestartsAndQuits()
    {
        Menugraphicspause pause = Player.Create<Menugraphicspause>();
        pause.SendMessage("Sure");
        Assert.True(pause.noback.activeSelf);
        Assert.False(pause.main.activeSelf);
        pause.SendMessage("No");
        Assert.False(pause.noback.activeSelf);
        Assert.True(pause.main.activeSelf);

        pause.SendMessage("Reset");
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal("Game", Scene);

        // Time is stopped again before each button so a timeScale of 1 shows that button restarted
        // it.
        Time.timeScale = 0f;
        pause.SendMessage("Continue");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(pause.gameObject.activeSelf);

        Time.timeScale = 0f;
        PlayerPrefs.SetInt("FREEMODE", 1);
        PlayerPrefs.SetInt("NonStopMode", 1);
        PlayerPrefs.SetInt("SurvivalMode", 1);
        pause.SendMessage("Yes");
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(1, PlayerPrefs.GetInt("ExitMenu"));
        Assert.All(new[] { "FREEMODE", "NonStopMode", "SurvivalMode" }, key => Assert.Equal(0, PlayerPrefs.GetInt(key, 1)));
        Assert.Equal("Loading", Scene);
    }

    [Fact]
    public void PausePanelLinksReachTheActivityAndOpenTheirUrls()
    {
        Menugraphicspause pause = Player.Create<Menugraphicspause>();
        foreach (string button in new[] { "Exit", "NT", "Privacy", "Rate", "More" })
        {
            pause.SendMessage(button);
        }
        Assert.Contains("activity: U3DToAndroidExit()", Activity);
        Assert.Contains("activity: OPPONT()", Activity);
        // Of the five buttons, two reach the activity and exactly three open a URL.
        Assert.Equal(3, Activity.Split("OpenURL: ").Length - 1);
    }

    [Fact]
    public void ChapterStaysLockedUntilTheActivityReportsThePayment()
    {
        PlayerPrefs.SetInt("LevelUnlock", 1);
        UnlockLevel unlock = Player.Create<UnlockLevel>();
        unlock.SendMessage("Start");
        Assert.True(unlock.Lock2.activeSelf);
        // Hidden first, so seeing it shown proves the lock click opened it.
        unlock.BuyPanel2.SetActive(false);
        // The int 2 matches how Player.Press passes a numeric argument.
        unlock.SendMessage("LockCoinClick", 2);
        Assert.False(unlock.LevelWindow.activeSelf);
        Assert.True(unlock.BuyPanel2.activeSelf);

        // The purchase request reaches the activity, which answers nothing, so the lock, "buy2"
        // and "LevelUnlock" must stay unchanged until the callback.
        unlock.SendMessage("UnlockChapter", 2);
        Assert.True(unlock.LevelWindow.activeSelf);
        Assert.Contains("activity: AndroidBuy(2)", Activity);
        Assert.False(unlock.BuyPanel2.activeSelf);
        Assert.True(unlock.Lock2.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("buy2"));
        Assert.Equal(1, PlayerPrefs.GetInt("LevelUnlock"));

        // The payment report is delivered as the string "2", not an int.
        unlock.SendMessage("UnlockChapter_CallBack", "2");
        Assert.False(unlock.Lock2.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("buy2"));
        Assert.Equal(30, PlayerPrefs.GetInt("LevelUnlock"));

        // A new instance must rebuild the locks from PlayerPrefs alone: only chapter 2, bought
        // above, is open.
        UnlockLevel reopened = Player.Create<UnlockLevel>();
        reopened.SendMessage("Start");
        Assert.Equal(new[] { true, false, true, true },
            new[] { reopened.Lock1.activeSelf, reopened.Lock2.activeSelf, reopened.Lock3.activeSelf, reopened.Lock4.activeSelf });
    }

    [Fact]
    public void VideoPanelStartsTheVideoOrCloses()
    {
        VideoPanelView panel = Player.Create<VideoPanelView>();
        panel.SendMessage("ShowVideo");
        Assert.False(panel.gameObject.activeSelf);
        Assert.Contains("activity: ShowVideoBegin()", Activity);
        // A second panel is used so the close is checked on an object still shown.
        VideoPanelView other = Player.Create<VideoPanelView>();
        other.SendMessage("ClosePanel");
        Assert.False(other.gameObject.activeSelf);
    }
}
