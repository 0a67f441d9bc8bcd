// The rules the jobs rest on: riders, time bonus and malus, the victory table's sums, unlocking,
// gate placement, speed-run order and a race lost to a computer rider.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test sets PlayerPrefs keys, loads or races a scene through the base class's helpers,
/// advances time with the host, then checks component fields, UI text and saved prefs. Prefs
/// written by one race carry into the next load within a test, so the order of steps inside a
/// method matters.
/// </summary>
public class RuleTests : Game
{
    /// <summary>
    /// Each read calls Get again, so the table always belongs to the scene loaded most recently.
    /// </summary>
    static tableauVictoire Table => Get<tableauVictoire>("tableauVictoire");

    [Fact]
    public void RidersSetTheBaseTimeTheCountersAndTheXpMultiplier()
    {
        // Each tuple holds a rider count, the expected starting time and the XP multiplier: no
        // riders gives 25 seconds and ×20, and two riders give 90 seconds and ×5.
        foreach ((int riders, float time, int multiplier) in new[] { (0, 25f, 20), (1, 70f, 7), (2, 90f, 5) })
        {
            PlayerPrefs.SetString("MODE", "Portal");
            // Seeding Random keeps the three loads repeatable.
            Random.InitState(1);
            Host.LoadScene("Scene1");
            // The count is set before the first frame runs, which is when the expected time and
            // multiplier are checked.
            Manager.nombreIa = riders;
            Host.Frame();
            Assert.Equal(time, Timer.temps);
            Assert.Equal(multiplier, Table.xpMultiVar);
            Assert.Equal(riders > 0, (bool)Find("portailPlIa"));
            // After 3.1 seconds, the second rider's counter text is enabled only when there are
            // two riders.
            Host.Run(3.1f);
            if (riders > 0) Assert.Equal(riders == 2, Get<Text>("portailIa2TextVar").enabled);
        }
        // A speed run starts from 20 seconds.
        Race("SpeedRun", 1);
        Assert.Equal(20, Timer.temps);
    }

    [Fact]
    public void TimeBonusAndMalusFollowTheModeAndStage()
    {
        Race("Portal", 10);
        float t = Timer.temps;
        // In Portal the bonus is the argument over 33, so 100 adds about 3.03 seconds and the
        // label shows the whole number "+3".
        Timer.Temps(100);
        Assert.Equal(t + 100 / 33f, Timer.temps, 0.001f);
        Assert.Equal("+3", Get<Text>("tempsPlus").text);
        Race("LongRoad", 10);
        t = Timer.temps;
        // In LongRoad at stage 10, an argument of 550 adds exactly 10 seconds.
        Timer.Temps(550);
        Assert.Equal(t + 10, Timer.temps, 0.001f);
        Race("SpeedRun", 10);
        t = Timer.temps;
        Timer.TempsSpeed();
        Assert.Equal(t + 1.25f, Timer.temps, 0.001f);

        // The malus depends on mode and stage: Portal drops from 4 to 3 between stages 0 and 12,
        // LongRoad rises from 4 to 5, and SpeedRun takes 2. The label shows the same amount with a
        // minus sign.
        foreach ((string mode, int stage, int malus) in new[] { ("Portal", 0, 4), ("Portal", 12, 3), ("LongRoad", 3, 4), ("LongRoad", 12, 5), ("SpeedRun", 3, 2) })
        {
            Race(mode, stage);
            t = Timer.temps;
            // The check comes straight after StartCoroutine, so the subtraction and the label must
            // both happen before the coroutine's first yield.
            Timer.StartCoroutine(Timer.TempsEnMoins());
            Assert.Equal(t - malus, Timer.temps);
            Assert.Equal("-" + malus, Get<Text>("tempsMoins").text);
        }
    }

    [Fact]
    public void TheLevelBonusFollowsTheStagesLeftBelowTheHighest()
    {
        // below counts the stages between the chosen stage and PORTALLEVELMAX. The bonus falls
        // from 700 at the highest stage to 100 at five stages below it.
        foreach ((int below, int bonus) in new[] { (0, 700), (1, 550), (2, 350), (3, 250), (5, 100) })
        {
            PlayerPrefs.SetString("MODE", "Portal");
            PlayerPrefs.SetInt("PORTALLEVELMAX", 6);
            PlayerPrefs.SetInt("PORTALLEVEL", 6 - below);
            Load("Scene1");
            Assert.Equal(bonus, Table.levelDoneBonus);
        }
    }

    [Fact]
    public void XpBelowAThousandIsKeptAndAboveItSplitsIntoLevelsAndLeftover()
    {
        PlayerPrefs.SetInt("TUTOXP", 1);
        Race("Portal", 1);
        Table.timeLeftVar = 20;
        Table.victoire = true;
        // With 20 seconds left the win stores 800 XP, which is under a thousand, so the level
        // stays at 1 and TUTOXP moves from 1 to 2.
        Host.Run(5);
        Assert.Equal(800, PlayerPrefs.GetInt("LEVELCAR1XP"));
        Assert.Equal(2, PlayerPrefs.GetInt("TUTOXP"));
        Assert.Equal(1, PlayerPrefs.GetInt("LEVELCAR1"));
        Assert.Contains("default", Get<Animation>("continueV").played);

        // Starting from 800 XP, a win with 360 seconds left earns 2500 XP. The total of 3300 gives
        // three levels, taking level 1 to 4, with 300 XP left over.
        PlayerPrefs.SetInt("LEVELCAR1XP", 800);
        Race("Portal", 1);
        Table.timeLeftVar = 360;
        Table.victoire = true;
        Host.Run(10);
        Assert.Equal("2500", Get<TextMesh>("xp").text);
        Assert.Equal(300, PlayerPrefs.GetInt("LEVELCAR1XP"));
        Assert.Equal(4, PlayerPrefs.GetInt("LEVELCAR1"));
        Assert.Equal(9, PlayerPrefs.GetInt("CAR1BONUS"));
        Assert.Equal("4", Get<TextMesh>("levelVictoire").text);
    }

    [Fact]
    public void OnlyWinningTheHighestStageUnlocksTheNextAndNotPastTwenty()
    {
        // Winning the highest LongRoad stage, 3, unlocks stage 4.
        Race("LongRoad", 3);
        Win();
        Assert.Equal(4, PlayerPrefs.GetInt("LONGROADLEVELMAX"));
        // Winning stage 20 leaves the maximum at 20, the cap.
        Race("Portal", 20);
        Win();
        Assert.Equal(20, PlayerPrefs.GetInt("PORTALLEVELMAX"));
        // Replaying stage 2 and winning it still counts as a victory but does not change the
        // maximum.
        PlayerPrefs.SetInt("PORTALLEVEL", 2);
        Load("Scene1");
        Win();
        Assert.True(Table.victoire);
        Assert.Equal(20, PlayerPrefs.GetInt("PORTALLEVELMAX"));
    }

    [Fact]
    public void NewGatesLandOnTheGroundInsideTheTerrainLimits()
    {
        Race("Portal", 20);
        // The two limits mark opposite corners of a 200 by 200 square.
        Find("limiteTerrain1").transform.position = new Vector3(-100, 0, -100);
        Find("limiteTerrain2").transform.position = new Vector3(100, 0, 100);
        Find("zoneObstacle").transform.position = new Vector3(-50, 0, -50);
        Find("arbre").transform.position = new Vector3(500, 0, 500);
        var rules = Get<regle>("Main Camera");
        // The 600 placements alternate between the two creation methods, and each new gate must
        // fall inside the square at height 0.
        for (int i = 0; i < 600; i++)
        {
            if (i % 2 == 0) rules.CreationCheck();
            else rules.CreationCheckLongRoad();
            Vector3 gate = Find("checkpoint").transform.position;
            Assert.InRange(gate.x, -100, 100);
            Assert.InRange(gate.z, -100, 100);
            Assert.Equal(0, gate.y);
        }
    }

    [Fact]
    public void ASpeedRunGateTakenOutOfOrderCountsTheSkippedOnesAndCostsTime()
    {
        Race("SpeedRun", 1);
        Host.Run(3.1f);
        float before = Timer.temps;
        // Taking gate 2 first skips gate 1. Gate 1 is hidden with its counter at 1, portail reads
        // 1, and the time drops by about 2.5 seconds, of which 2 are shown as "-2".
        Pass("/SpeedRun_Group/checkSpeedRun2");
        Assert.Equal("-2", Get<Text>("tempsMoins").text);
        Assert.Equal(before - 0.5f - 2, Timer.temps, 0.05f);
        Assert.False(Get<Renderer>("checkSpeedRun1").enabled);
        Assert.Equal(1, Get<checkpointSpeed>("checkSpeedRun1").conteur);
        Assert.Equal(1, Manager.portail);
        Pass("/SpeedRun_Group/checkSpeedRun3");
        Assert.True(Table.victoire);
    }

    [Fact]
    public void ALastGateThatIsAPlainSpeedGateEndsTheRaceInOrderOrSkippedTo()
    {
        foreach (string[] gates in new[] { new[] { "1", "2", "3" }, new[] { "1", "3" } })
        {
            Race("SpeedRun", 1);
            GameObject last = Find("checkSpeedRun3");
            Object.Destroy(last.GetComponent<checkpointSpeed2>());
            // The last gate becomes a plain speed gate numbered 3. Reaching it in order, or by
            // skipping gate 2, must leave portail at 0, win the race and log no exception.
            last.AddComponent<checkpointSpeed>().checkSpeedVar = 3;
            Host.Run(3.1f);
            foreach (string gate in gates) Pass("/SpeedRun_Group/checkSpeedRun" + gate);
            Assert.Equal(0, Manager.portail);
            Assert.True(Table.victoire);
            Assert.DoesNotContain(Host.log, l => l.Contains("Exception"));
        }
    }

    [Fact]
    public void ARaceIsLostToAComputerRiderWithMoreGates()
    {
        Race("Portal", 1);
        Host.Run(3.1f);
        // The computer rider passes two gates, so the player's single gate ends the game as a
        // loss: the clock shows 0.0, the defeat music plays and no stage is unlocked.
        Pass("checkpoint", "Ia1");
        Pass("checkpoint", "Ia1");
        Assert.Equal("2", Get<Text>("portailIa1TextVar").text);
        Pass("checkpoint");
        Assert.True(Timer.endGame);
        Assert.Equal("0.0", Get<Text>("timerText").text);
        Assert.True(Logged("sound: musicDefaite"));
        Assert.False(Table.victoire);
        Assert.Equal(1, PlayerPrefs.GetInt("PORTALLEVELMAX"));
    }
}
