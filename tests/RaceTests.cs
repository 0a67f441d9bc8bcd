// The tutorial and the race: intro, driving, gates of each mode, collisions, defeat, victory,
// pause and the buttons after a race.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RaceTests : Game
{
    /// <summary>
    /// Each access looks the car up again, so after a reload it gives the new scene's car.
    /// </summary>
    static VehicleControl Car => Get<VehicleControl>("Car");

    [Fact]
    public void TheTutorialCapsTheSpeedUnlessNitroAndLeadsToTheRace()
    {
        Load("Tuto");
        // Accel is sent once and is expected to hold; ten seconds of frames let the speed settle
        // at the tutorial cap, between 178 and 182.
        Send("canvasBoutton", "Accel");
        Host.Run(10);
        Assert.DoesNotContain(Host.log, l => l.Contains("Exception"));
        Assert.InRange(Car.speed, 178, 182);
        // The speed limiter must have picked up this car's VehicleControl.
        Assert.Same(Car, Get<limitationVitesse>("limitationVitesse").controlGet);
        Assert.True(Find("SettingText"));
        Assert.True(Find("pause"));
        // The tutorial shows the setting text and pause button but not the setting icon.
        Assert.False(Find("SettingIcone"));

        Send("canvasBoutton", "Nitro");
        Host.Run(2);
        // With nitro the cap no longer holds: two seconds later the speed is above 200.
        Assert.True(Car.speed > 200);

        // StartGame saves TUTOGRAPHISM as 1 and loads the race scene.
        Send("tuto", "StartGame");
        Assert.Equal(1, PlayerPrefs.GetInt("TUTOGRAPHISM"));
        Assert.Equal("Scene1", Host.scene);
    }

    [Fact]
    public void TheCountdownStartsTheTimerAndTheCameraFollowsTheCar()
    {
        Race("Portal", 1);
        // Level 1 with seed 1 skips the fly-by and starts a three-second countdown, during which
        // the driving buttons are disabled.
        Assert.Equal("3", Get<Text>("deconteText").text);
        Assert.False(Get<uiFonction>("canvasBoutton").enabled);
        Host.Run(3.1f);
        // 3.1 s is just past the countdown: GO shows, the timer runs, the buttons work and the
        // camera sits at (0, 5, -10).
        Assert.Equal("GO", Get<Text>("deconteText").text);
        Assert.True(Timer.gameStart);
        Assert.True(Get<uiFonction>("canvasBoutton").enabled);
        Assert.Equal(new Vector3(0, 5, -10), Find("Main Camera").transform.position);
        Host.Run(1);
        // One second after GO the countdown canvas is gone.
        Assert.False(Find("deconteCanvas"));
        Assert.DoesNotContain(Host.log, l => l.Contains("Exception"));
    }

    [Fact]
    public void TheFlyByShowsTheStageThenAShortCountdown()
    {
        // Level 4 with seed 0 plays the fly-by: intro music, mode and level titles, and
        // AEteindre1Off kept hidden until it ends.
        Race("Portal", 4, seed: 0);
        Assert.True(Logged("sound: musicIntro1"));
        Assert.Equal("MODE PORTAL", Get<Text>("Mode").text);
        Assert.Equal("Level 4", Get<Text>("Titrelevel").text);
        Assert.False(Find("AEteindre1Off"));
        Vector3 start = Find("Main Camera").transform.position;
        Host.Run(1);
        // The fly-by camera moves during its first second.
        Assert.NotEqual(start, Find("Main Camera").transform.position);
        // After 13 s in all the fly-by is over and READY shows; one more second starts the timer
        // and the follow camera.
        Host.Run(12);
        Assert.True(Find("AEteindre1Off"));
        Assert.Equal("READY", Get<Text>("deconteText").text);
        Host.Run(1);
        Assert.True(Timer.gameStart);
        Assert.True(SmoothFollow.start);
    }

    [Fact]
    public void FreeRunPlaysItsFlyByAndNoTimer()
    {
        // FreeRun's fly-by lasts about 14 s; after it its own music starts and the follow camera
        // takes over, but the timer never starts.
        Race("FreeRun", 0);
        Assert.Equal("MODE FREE RUN", Get<Text>("Mode").text);
        Assert.False(Find("AEteindre1Free"));
        Assert.False(SmoothFollow.start);
        Host.Run(14.1f);
        Assert.True(Logged("sound: musicFreeRun"));
        Assert.True(SmoothFollow.start);
        Assert.False(Timer.gameStart);
    }

    [Fact]
    public void ButtonsKeysAndTiltDriveTheCar()
    {
        Race("Portal", 1);
        Host.Run(3.1f);
        Send("canvasBoutton", "Accel");
        Host.Run(2);
        // Two seconds of acceleration move the car more than 5 units along z.
        Assert.True(Car.transform.position.z > 5);
        Host.Run(1);
        // The speed label shows half of speed, rounded to a whole number, then km/h.
        Assert.Equal((Car.speed / 2).ToString("F0") + " km/h", Get<Text>("vitesse").text);

        // A key read in Update sets what the next frame's Update applies.
        Host.Key(KeyCode.DownArrow, true);
        Host.Run(2 * Time.frameTime);
        Assert.Equal(-1, Car.accel2);
        Host.Key(KeyCode.DownArrow, false);
        Host.Key(KeyCode.RightShift, true);
        // RightShift is expected to set acceleration to 1 and the shift flag; releasing it clears
        // the flag one frame later.
        Host.Run(2 * Time.frameTime);
        Assert.Equal(1, Car.accel2);
        Assert.True(Car.shift2);
        Host.Key(KeyCode.RightShift, false);
        Host.Frame();
        Assert.False(Car.shift2);

        Send("canvasBoutton", "Gauche");
        // Gauche is sent once and is expected to keep steering through the second that follows.
        float heading = Car.transform.eulerAngles.y;
        Host.Run(1);
        Assert.NotEqual(heading, Car.transform.eulerAngles.y);
        Send("canvasBoutton", "Accelerometer");
        Host.Tilt(-0.2f);
        Host.Frame();
        // In accelerometer mode steering is three times the tilt: -0.2 gives -0.6, while 0.5 would
        // give 1.5 and is held at 1.
        Assert.Equal(-0.6f, Car.steer2, 3);
        Host.Tilt(0.5f);
        Host.Frame();
        Assert.Equal(1, Car.steer2);

        float y = Car.transform.position.y;
        Send("canvasBoutton", "Respawn");
        // Respawn lifts the car by 2 at once and makes its body kinematic for less than 0.3 s.
        Assert.Equal(y + 2, Car.transform.position.y, 3);
        Assert.True(Get<Rigidbody>("Car").isKinematic);
        Host.Run(0.3f);
        Assert.False(Get<Rigidbody>("Car").isKinematic);
        Host.Run(1);
        Click("respawn");
        // A second later the respawn button is expected to leave the car 5 above the height read
        // before the first respawn, within one decimal.
        Assert.Equal(y + 5, Car.transform.position.y, 1);
    }

    [Fact]
    public void APortalGateCountsMovesOnAndAwardsTimeByDistance()
    {
        PlayerPrefs.SetInt("QUALITY", 4);
        Race("Portal", 1);
        Host.Run(3.1f);
        // The timer is read right after the countdown; Pass itself runs 0.5 s, which the expected
        // value subtracts.
        float before = Timer.temps;
        Pass("checkpoint");
        Assert.Equal(1, Manager.portailPlayer);
        Assert.Equal(2, Manager.portail);
        // After one gate the player count is 1, the next gate number shown is 2 and the checkpoint
        // sound was logged.
        Assert.Equal("2", Get<Text>("portail").text);
        Assert.Equal("1", Get<Text>("portailPlayerTextVar").text);
        Assert.True(Logged("sound: checkpointSound"));

        Vector3 gate = Find("checkpoint").transform.position;
        // The gate has moved on, so distance is measured to its new position: the label shows
        // metres and the bonus is distance / 21.3, so 213 m gives +10 s.
        float dist = Vector3.Distance(Car.transform.position, gate);
        Assert.Equal(dist.ToString("F0") + "m", Get<Text>("distance").text);
        Assert.Equal("+" + Mathf.RoundToInt(dist / 21.3f), Get<Text>("tempsPlus").text);
        Assert.Equal(before - 0.5f + dist / 21.3f, Timer.temps, 0.05f);
        Assert.True(Find("plusUn(Clone)"));
        // The +1 effect lasts under a second; the visual effect is still there afterwards.
        Host.Run(1);
        Assert.False(Find("plusUn(Clone)"));
        Assert.True(Find("VisualEffect(Clone)"));
    }

    [Fact]
    public void LongRoadGivesTimeForTheFirstGateAndPlacesTheNextOnTheDiagonal()
    {
        Race("LongRoad", 2);
        Host.Run(3.1f);
        // LongRoad level 2 starts with 90 + 150/35, about 94.29 s, compared to whole seconds, and
        // shows the first gate's bonus rounded to +4.
        Assert.Equal("+4", Get<Text>("tempsPlus").text);
        Assert.Equal(90 + 150 / 35f, Timer.temps, 0);

        Pass("checkpointStart");
        Vector3 offset = Find("checkpoint").transform.position - Car.transform.position;
        // The next gate lies on the diagonal from the car: equal x and z offsets, within 1100
        // either way.
        Assert.Equal(offset.x, offset.z, 2);
        Assert.InRange(offset.x, -1100, 1100);
        Assert.Equal(2, Manager.portail);
        // Driving back through the start gate from the origin counts no further gate, so portail
        // stays 2.
        Car.transform.position = Vector3.zero;
        Host.Frame();
        Pass("checkpointStart");
        Assert.Equal(2, Manager.portail);
    }

    [Fact]
    public void SpeedRunGatesInOrderWinTheRace()
    {
        Race("SpeedRun", 1);
        Host.Run(3.1f);
        Assert.Equal(20, Timer.temps, 0);
        // A path starting with / finds the gate inside SpeedRun_Group; each pass moves the
        // checkpoint tag on to the next gate and takes it off the one passed.
        Pass("/SpeedRun_Group/checkSpeedRun1");
        Assert.Equal("checkpoint", Find("checkSpeedRun2").tag);
        Assert.Equal("Untagged", Find("checkSpeedRun1").tag);
        Pass("/SpeedRun_Group/checkSpeedRun2");
        Assert.Equal("checkpoint", Find("checkSpeedRun3").tag);
        Pass("/SpeedRun_Group/checkSpeedRun3");

        // The third gate wins: gate count 0, victory table set, stage 2 unlocked and +3 shown.
        Assert.Equal(0, Manager.portail);
        Assert.True(Get<tableauVictoire>("tableauVictoire").victoire);
        Assert.Equal(2, PlayerPrefs.GetInt("SPEEDRUNLEVELMAX"));
        Assert.Equal("+3", Get<Text>("tempsPlus").text);
    }

    [Fact]
    public void HittingAnObstacleCostsTimeOnceEveryThreeSeconds()
    {
        Race("Portal", 1);
        Host.Run(3.1f);
        float before = Timer.temps;
        Pass("arbre");
        // A hit costs 2 s on top of the 0.5 s Pass runs.
        Assert.Equal(before - 0.5f - 2, Timer.temps, 0.05f);
        Assert.Equal("-2", Get<Text>("tempsMoins").text);
        Assert.True(Logged("sound: collisionSound"));

        Car.transform.position = Vector3.zero;
        Host.Frame();
        Pass("arbre");
        // An immediate second hit only costs elapsed time: about 0.5 + 1/30 + 0.5 s, within 0.05
        // of 1, and the penalty stays 2.
        Assert.Equal(before - 1 - 2, Timer.temps, 0.05f);
        Car.transform.position = Vector3.zero;
        Host.Run(3);
        Pass("arbre");
        // After 3 s more a third hit costs again: elapsed is about 4.53 s, close to 4.5, and
        // penalties reach 4.
        Assert.Equal(before - 4.5f - 4, Timer.temps, 0.05f);
    }

    [Fact]
    public void WhenTheTimeRunsOutTheRaceIsLost()
    {
        Race("Portal", 1);
        // Portal level 1 allows 90 s after the countdown; once spent the race ends, the timer
        // reads 0.0 and defeat music plays.
        Host.Run(3.1f + 90);
        Assert.True(Timer.endGame);
        Assert.Equal("0.0", Get<Text>("timerText").text);
        Assert.True(Logged("sound: musicDefaite"));
        Assert.False(Find("portailPlIa"));
        Host.Run(2.5f);
        Assert.Contains("default", Get<Animation>("tableauDefaite").played);
        // 2.5 s later the defeat board has played and the game buttons are at local x 0.
        Assert.Equal(0, Find("bouttonGameAssem").transform.localPosition.x);
        // Passing all gates after the defeat neither wins nor unlocks stage 2.
        Win();
        Assert.False(Get<tableauVictoire>("tableauVictoire").victoire);
        Assert.Equal(1, PlayerPrefs.GetInt("PORTALLEVELMAX"));
    }

    [Fact]
    public void WinningFillsTheVictoryTableSavesXpAndUnlocksTheNextStage()
    {
        Race("Portal", 1);
        Win();
        // The time left at the last gate feeds the XP check below.
        float left = Timer.temps;
        Assert.True(Timer.endGame);
        // Stage 2 is unlocked as soon as the race is won, before the victory board runs.
        Assert.Equal(2, PlayerPrefs.GetInt("PORTALLEVELMAX"));
        Assert.True(Get<Renderer>("restartVictory").enabled);

        Host.Run(5);
        // After 5 s the victory music has played exactly once and both race tracks are stopped.
        Assert.Equal(1, Host.log.Count(l => l == "sound: musicVictoire"));
        Assert.False(Get<AudioSource>("musicGame1").isPlaying || Get<AudioSource>("musicGame2").isPlaying);
        Assert.Equal(left.ToString("F1"), Get<TextMesh>("timeLeft").text);
        Assert.Equal(" +700 xp", Get<TextMesh>("levelDone").text);
        Assert.Equal(2, PlayerPrefs.GetInt("LEVELCAR1"));
        // XP is 700 for the level plus 5 per second left, less 1000 used by the level-up, cut to
        // an int: 80 s left gives 700 + 400 - 1000 = 100.
        Assert.Equal((int)(700 + left * 5 - 1000), PlayerPrefs.GetInt("LEVELCAR1XP"));
        Assert.Equal(3, PlayerPrefs.GetInt("CAR1BONUS"));
        Assert.Equal("2", Get<TextMesh>("levelVictoire").text);
        Assert.True(Logged("sound: levelUpSound"));

        Click("restartVictory");
        // The first load is the race set up by Race, the second the restart.
        Assert.Equal(2, Host.log.Count(l => l == "scene loaded: Scene1"));
    }

    [Fact]
    public void PauseOptionsSetQualityResolutionAndMusic()
    {
        PlayerPrefs.SetInt("WIDTH", 1920);
        PlayerPrefs.SetInt("HEIGHT", 1080);
        PlayerPrefs.SetInt("QUALITY", 6);
        Race("Portal", 1);
        // QUALITY 6 is expected to give a shadow distance of 150.
        Assert.Equal(150, QualitySettings.shadowDistance);
        Host.Run(3.1f);
        Send("canvasBoutton", "Pause");
        // Pause freezes time with a timeScale of 0 and pauses all audio.
        Assert.Equal(0, Time.timeScale);
        Assert.True(AudioListener.pause);

        Get<Slider>("qualitySlider").value = 1;
        // Even with timeScale at 0, one frame applies the slider change.
        Host.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("QUALITY"));
        Assert.Equal("==>Low2", Get<Text>("graphism").text);
        Assert.Equal(3000, Get<Camera>("Main Camera").farClipPlane);
        // Quality 1 shows as Low2, sets the far clip to 3000, removes terrain details and hides
        // the flare.
        Assert.Equal(0, Terrain.activeTerrain.detailObjectDensity);
        Assert.False(Find("flare"));
        Get<Slider>("qualitySlider").value = 7;
        Get<Slider>("resolutionSlider").value = 10;
        Get<Toggle>("musicToggle").isOn = false;
        Host.Frame();
        // Quality 7 raises shadows to 200 and brings the flare back; resolution 10 halves the
        // saved 1920 width to 960; music off mutes it and saves MUSIC as 1.
        Assert.Equal(200, QualitySettings.shadowDistance);
        Assert.True(Find("flare"));
        Assert.Equal(960, Screen.width);
        Assert.Equal("Half Resolution", Get<Text>("resolutionText").text);
        Assert.True(Get<AudioSource>("musicGame1").mute);
        Assert.Equal(1, PlayerPrefs.GetInt("MUSIC"));

        Send("canvasBoutton", "DePause");
        // RESOLUTION is saved when the game resumes, which also restores timeScale to 1.
        Assert.Equal(10, PlayerPrefs.GetInt("RESOLUTION"));
        Assert.Equal(1, Time.timeScale);
        // With pauseOption moved far right, the next frame deactivates the option panel.
        Find("pauseOption").transform.localPosition = new Vector3(2000, 0, 0);
        Host.Frame();
        Assert.False(Find("optionPanel"));

        Send("canvasBoutton", "Pause");
        // Quitting from pause restores timeScale and goes through LoadingPage2, whose one frame
        // loads the menu.
        Send("pauseOption", "Quit");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("LoadingPage2", Host.scene);
        Host.Frame();
        Assert.Equal("Menu", Host.scene);
    }

    [Fact]
    public void AfterTheRaceButtonsRestartRetryOrGoBackToTheMenu()
    {
        Race("Portal", 1);
        // Restart saves SHOWORNOT as 1; with retry and the pause restart this makes four loads of
        // Scene1, counting the one from Race.
        Send("restartD", "Restart");
        Assert.Equal(1, PlayerPrefs.GetInt("SHOWORNOT"));
        Click("retry");
        Send("pauseOption", "Restart");
        Host.Frame();
        Assert.Equal(4, Host.log.Count(l => l == "scene loaded: Scene1"));
        // No victory happened, so restartVictory takes no click; continueD returns to the menu.
        Assert.False(Host.Click(Find("restartVictory")));
        Click("continueD");
        Assert.Equal("Menu", Host.scene);
    }

    [Fact]
    public void RaceSceneryOrbitsCountsFramesAndTrees()
    {
        Race("Portal", 1);
        // The race scene is expected to log 120 when it loads.
        Assert.True(Logged("120"));
        Host.Run(2);
        // The fps label reads 30.00 because every frame lasts exactly 1/30 s.
        Assert.Equal("30.00", Get<GUIText>("fps").text);
        Vector3 cam = Find("Camera2").transform.position;
        // Camera2 orbits at a horizontal distance of 5 from the origin, to whole units, and keeps
        // moving.
        Assert.Equal(5, Vector3.Distance(new Vector3(cam.x, 0, cam.z), Vector3.zero), 0);
        Host.Run(1);
        Assert.NotEqual(cam, Find("Camera2").transform.position);
    }
}
