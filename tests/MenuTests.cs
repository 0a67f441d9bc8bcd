// Launch, menu, stage and car choice, upgrades, the way to a race, ads, links and erasing.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Game
{
    [Fact]
    public void LaunchSavesDefaultsAndScreenSizeThenOpensTheMenu()
    {
        // The launch scene is expected to save the screen width as WIDTH, so a width other than
        // the 1920 default shows the value came from Screen; a QUALITY already saved must survive.
        Screen.width = 1280;
        PlayerPrefs.SetInt("QUALITY", 2);
        Load("preMenu");
        // Load runs only the launch scene's first frame; the assertions below expect the menu to
        // be current after this second frame.
        Host.Frame();

        Assert.Equal("Menu", Host.scene);
        Assert.Equal(2, PlayerPrefs.GetInt("QUALITY"));
        Assert.Equal(1, PlayerPrefs.GetInt("PORTALLEVELMAX"));
        Assert.Equal(1280, PlayerPrefs.GetInt("WIDTH"));
        Assert.Equal(1, PlayerPrefs.GetInt("LEVELCAR1"));
        Assert.Equal(1, PlayerPrefs.GetInt("LEVELCAR2"));
    }

    [Fact]
    public void MenuIconsOpenTheirPanelZoomAndShowOrHideTheStartButton()
    {
        Load("Menu");
        // Before any mode icon is clicked the start button is hidden; clicking Portal shows it.
        Assert.False(Get<Renderer>("startAssem").enabled);

        Click("iconPortal");
        Assert.Contains("default", Get<Animation>("menuPortal").played);
        Assert.Contains("camIdle", Get<Animation>("Camera2").played);
        Assert.True(Get<Renderer>("startAssem").enabled);

        Click("iconGarage");
        Assert.Contains("camZoom", Get<Animation>("Camera2").played);
        Assert.Contains("canvasXpAnimOn", Get<Animation>("xpBarAssemCanvas").played);
        // With the garage open the start button takes no click, so Host.Click returns false.
        Assert.False(Host.Click(Find("startAssem")));
        // The XP panel is put at its local origin first, which the test needs for the SpeedRun
        // icon to play menuXpDisparition.
        Find("menuXpAssem").transform.localPosition = Vector3.zero;
        Click("iconSpeedRun");
        Assert.Contains("menuXpDisparition", Get<Animation>("menuXpAssem").played);

        Click("iconSetting");
        Assert.Contains("default", Get<Animation>("menuSetting").played);
        // Assert.False on Find passes whether the panel is missing or destroyed, since the bool
        // conversion of Object is false for both.
        Assert.False(Find("settingPanel"));

        Click("iconCredit");
        Assert.Contains("default", Get<Animation>("menuCredit").played);
        Assert.Equal(10, Find("menuPortal").transform.position.x);
        Assert.False(Find("creditPanel"));
        // The credit panel appears only once its menu has reached the origin and one more frame
        // has run.
        Find("menuCredit").transform.position = Vector3.zero;
        Host.Frame();
        Assert.True(Find("creditPanel"));
    }

    [Fact]
    public void StageButtonsShowTheLocksAndAChosenStageIsSaved()
    {
        // With PORTALLEVELMAX at 3, stage 3 is highlighted red, stage 2 below it is black, and
        // stage 4's pVar mark is hidden.
        PlayerPrefs.SetInt("PORTALLEVELMAX", 3);
        Load("Menu");
        Assert.Equal(Color.red, Get<Renderer>("p3").material.GetColor("_SpecColor"));
        Assert.Equal(Color.black, Get<Renderer>("p2").material.GetColor("_SpecColor"));
        Assert.False(Get<Renderer>("pVar4").enabled);
        Assert.True(Get<Renderer>("pVar3").enabled);

        // Stage 4 is locked, so the click saves nothing and MODE keeps the empty default of
        // GetString.
        Click("p4");
        Assert.Equal("", PlayerPrefs.GetString("MODE"));
        Click("p2");
        Assert.Equal("Portal", PlayerPrefs.GetString("MODE"));
        Assert.Equal(2, PlayerPrefs.GetInt("PORTALLEVEL"));
        Click("l1");
        Assert.Equal("LongRoad", PlayerPrefs.GetString("MODE"));
        Click("d1");
        Assert.Equal("Dynamite", PlayerPrefs.GetString("MODE"));
        Assert.Equal(1, PlayerPrefs.GetInt("DYNAMITELEVEL"));

        // One second is 30 frames of 1/30 s, and the menu car is expected to turn 5 degrees in it,
        // compared to one decimal.
        float y = Find("Car").transform.eulerAngles.y;
        Host.Run(1);
        Assert.Equal(y + 5, Find("Car").transform.eulerAngles.y, 1);
    }

    [Fact]
    public void TheArrowsChooseACarThatIsSaved()
    {
        Load("Menu");
        Click("flecheDroite");
        Click("flecheDroite");
        Assert.Equal(2, PlayerPrefs.GetInt("CARCHOOSE"));
        Click("flecheGauche");
        Click("flecheGauche");
        Assert.Equal(1, PlayerPrefs.GetInt("CARCHOOSE"));
        // Arrow clicks are expected to play the menu sound, which shows in the log as sound: and
        // the clip name.
        Assert.True(Logged("sound: iconeMenuSound"));
    }

    [Fact]
    public void BonusPointsBuyUpgradesUpToTheMaximum()
    {
        PlayerPrefs.SetInt("CARCHOOSE", 1);
        // Three bonus points and a driving value of 24.9, just under 25, set up both a normal
        // purchase and a capped one.
        PlayerPrefs.SetInt("CAR1BONUS", 3);
        PlayerPrefs.SetFloat("CAR1DRIVING", 24.9f);
        Load("Menu");
        Assert.Equal("3", Get<TextMesh>("bonusPoint").text);

        Click("xpPower+");
        Assert.Equal(91, PlayerPrefs.GetInt("CAR1POWER"));
        Assert.Equal("2", Get<TextMesh>("bonusPoint").text);
        // Expected width is 90 + 35/19, about 91.842, to three decimals, while the cap bar powerXp
        // stays 125 wide.
        Assert.Equal(230f / 230 * (90 + 35f / 19), ((RectTransform)Find("powerXpActu").transform).sizeDelta.x, 3);
        Assert.Equal(125, ((RectTransform)Find("powerXp").transform).sizeDelta.x, 3);

        Click("xpDriving+");
        // One click raises 24.9 to 25 and costs a point, leaving 1; the second click at 25 spends
        // nothing, so the bonus stays 1.
        Assert.Equal(25, PlayerPrefs.GetFloat("CAR1DRIVING"));
        Assert.Equal(1, PlayerPrefs.GetInt("CAR1BONUS"));
        Click("xpDriving+");
        Assert.Equal(1, PlayerPrefs.GetInt("CAR1BONUS"));
    }

    [Fact]
    public void CarTwosCapBarsFillTheirOwnTracks()
    {
        PlayerPrefs.SetInt("CARCHOOSE", 2);
        Load("Menu");
        // One extra frame runs before the cap bars are read; car 2 expects widths of 230, 150 and
        // 300.
        Host.Frame();
        Assert.Equal(230, ((RectTransform)Find("powerXp").transform).sizeDelta.x);
        Assert.Equal(150, ((RectTransform)Find("nitroXp").transform).sizeDelta.x);
        Assert.Equal(300, ((RectTransform)Find("drivingXp").transform).sizeDelta.x);
    }

    [Fact]
    public void TheStartButtonLeadsToTheTutorialFirstThenToTheRace()
    {
        Load("Menu");
        // No mode is chosen yet, so the start button takes no click.
        Assert.False(Host.Click(Find("startAssem")));
        Click("iconPortal");
        Click("p1");
        Click("startAssem");
        Assert.Equal("LoadingPage", Host.scene);
        // The page lasts one frame: its texts are read from the objects it leaves behind.
        Text percent = Get<Text>("pourcent");
        Transform spinner = Find("loading").transform;
        Host.Frame();
        // After its one frame the loading page shows 100, its spinner has turned away from
        // identity, and the tutorial loads because TUTOGRAPHISM is not yet set.
        Assert.Equal("100", percent.text);
        Assert.NotEqual(Quaternion.identity, spinner.rotation);
        Assert.Equal("Tuto", Host.scene);

        // Once the tutorial has been seen, the same loading page leads straight to the race scene.
        PlayerPrefs.SetInt("TUTOGRAPHISM", 1);
        Load("LoadingPage");
        Assert.Equal("Scene1", Host.scene);
    }

    [Fact]
    public void MenuAndRaceShowTheirAdsOnSomeLoads()
    {
        // The seed reaches Random.InitState before the scene loads, so seed 1 makes the menu show
        // an interstitial and seed 0 does not; the first menu load also sets PREMIERLANCEMENT to
        // 1.
        Load("Menu", seed: 1);
        Assert.True(Logged("Chartboost: showInterstitial Default"));
        Assert.Equal(1, PlayerPrefs.GetInt("PREMIERLANCEMENT"));
        Send("pubManager", "CacheVideo");
        Assert.True(Logged("Chartboost: cacheRewardedVideo Default"));
        // The log is cleared so the check after the second load sees only that load's lines.
        Host.log.Clear();
        Load("Menu", seed: 0);
        Assert.False(Logged("Chartboost: showInterstitial Default"));

        // In the race the seed decides whether the admob object is instantiated: seed 1 yes, seed
        // 4 no.
        Race("Portal", 1, seed: 1);
        Assert.True(Find("admob(Clone)"));
        Race("Portal", 1, seed: 4);
        Assert.False(Find("admob(Clone)"));
    }

    [Fact]
    public void RatingPromptTwitterAndComposerLinks()
    {
        // A VOTE count of 14 is expected to show the rating prompt at local x 0; with 29 and
        // VOTEFORUS at 2 it stays hidden.
        PlayerPrefs.SetInt("VOTE", 14);
        Load("Menu");
        Assert.True(Find("voteForUs"));
        Assert.Equal(0, Find("voteForUs").transform.localPosition.x);
        Send("vote", "VoteForUs");
        // VoteForUs records the vote and opens a store link, which only appears in the log.
        Assert.Equal(1, PlayerPrefs.GetInt("VOTEFORUS"));
        Assert.Contains(Host.log, l => l.StartsWith("open URL: https://play.google.com/store/apps/details?id="));

        // The Twitter button saves TWITTER as 1 and logs a twitter.com link.
        Click("twitter");
        Assert.Equal(1, PlayerPrefs.GetInt("TWITTER"));
        Assert.Contains(Host.log, l => l.StartsWith("open URL: https://twitter.com/"));
        Send("credit", "TeknoAxe");
        Assert.True(Logged("open URL: https://www.youtube.com/user/examplecomposer"));

        PlayerPrefs.SetInt("VOTE", 29);
        PlayerPrefs.SetInt("VOTEFORUS", 2);
        Load("Menu");
        Assert.False(Find("voteForUs"));
    }

    [Fact]
    public void TheEraseSceneDeletesSavedProgress()
    {
        PlayerPrefs.SetInt("PORTALLEVELMAX", 7);
        Load("Effacer");
        // The erase scene's first frame must leave no saved value, including the PORTALLEVELMAX
        // set just before.
        Assert.Empty(Host.prefs);
    }

    [Fact]
    public void MenuSceneryTurnsAndScrolls()
    {
        Load("Menu");
        float y = Find("logo").transform.eulerAngles.y;
        Host.Run(1);
        // The logo is expected to turn 30 degrees per second, compared to one decimal.
        Assert.Equal(y + 30, Find("logo").transform.eulerAngles.y, 1);
        // The background's _EnvTimer is expected to follow 0.1 times the game clock, to three
        // decimals.
        Assert.Equal(0.1f * Time.time, Get<Renderer>("background").material.GetFloat("_EnvTimer"), 3);
    }
}
