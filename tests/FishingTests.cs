using UnityEngine;
using Xunit;

public class FishingTests
{
    [Fact]
    public void CastHookReelAndCatchPaysAndKeepsTheRecord()
    {
        Play.Start("Scene_Lake_C01");
        Assert.Contains("Mission: \"Catch 3 fish\"", Play.Do("look"));
        Assert.Contains("Hold the cast button", Play.Do("key1", "key1", "look"));
        // Six seconds after the cast is too early for a bite.
        Assert.DoesNotContain("Pull now!", Play.Do("hold key1", "swing 150", "release key1", "wait 6", "look"));
        // The bite comes after 6 seconds and by 16 seconds, the longest hook time in the data
        // tests being 15.
        Assert.Contains("Pull now!", Play.Do("wait 10", "look"));
        string result = Fishing.Land();
        int coins = int.Parse(result.Split("Coins: \"")[1].Split('"')[0]);
        // The game starts with 59999 coins, so the total is that plus this catch.
        Assert.Equal(59999 + coins, Global.TotalMoney);
        Assert.Contains("New record!", result);
        // key1 closes the result panel.
        Assert.DoesNotContain("You caught:", Play.Do("key1", "look"));
        // Weights are saved as one comma-separated list, and this catch must be a nonzero entry in
        // it.
        Assert.Contains(PlayerPrefs.GetString("SaveGameFishWeight").Split(','), w => w != "0");
    }

    [Fact]
    public void ASwingWithNoCastAskedDoesNothing()
    {
        Play.Start("Scene_Lake_C01");
        Play.Do("key1", "swing 150");
        // A swing without holding the cast button leaves the rod state at 2, so no cast starts.
        Assert.Equal(2, VRFishingGameKit.FishRod.FishRodManger.Instance.GameSenceState);
    }

    [Fact]
    public void ReelingBackIntoTheMiddleBandBendsTheRodAgain()
    {
        Play.Start("Scene_Lake_C01");
        Play.Do("key1", "key1");
        Fishing.Cast();
        string shown = Play.Do("swing 100", "wait 2", "look");
        while (Fill(shown) >= 0.2f) shown = Play.Do("wait 0.1", "look");
        while (Fill(shown) < 0.2f) shown = Play.Do("down", "look");
        Assert.InRange(Fill(shown), 0.2f, 0.4f);
        Assert.Contains("FishRod01(Clone): [bend2]", shown);
    }

    static float Fill(string shown)
    {
        // The fill is read with the invariant culture, so it must show a period as the decimal
        // mark.
        return float.Parse(shown.Split("Bar: image fill ")[1].Split(' ')[0], System.Globalization.CultureInfo.InvariantCulture);
    }

    [Fact]
    public void TheTensionCurveEndsAtItsLastPointWhereverItStands()
    {
        Play.Start("MainMenu");
        GameObject curve = Build.Obj("Curve");
        // The curve object is moved and turned, yet the end point must still match the last
        // point's own position.
        curve.transform.position = new Vector3(5, 0, 0);
        curve.transform.rotation = Quaternion.Euler(0, 90, 0);
        GameObject[] points = new GameObject[4];
        for (int i = 0; i < 4; i++) points[i] = Build.Obj("Point" + i);
        points[3].transform.position = new Vector3(3, 1, 0);
        Build.Set(curve.AddComponent<TenssionMove>(), "points", points);
        Assert.True(Vector3.Distance(new Vector3(3, 1, 0), TenssionMove.Instance.GetPoint(1f)) < 0.001f);
        // The end direction is (3,1,0) normalized, about (0.949, 0.316, 0).
        Assert.True(Vector3.Distance(new Vector3(3, 1, 0).normalized, TenssionMove.Instance.GetDirection(1f)) < 0.001f);
    }

    [Fact]
    public void LeftAloneTheFishGetsAwayAndANewCastWorks()
    {
        Play.Start("Scene_Lake_C01");
        Play.Do("key1", "key1");
        Fishing.Cast();
        // With no reeling for 8 seconds after the bite, the fish escapes.
        Assert.Contains("The fish got away!", Play.Do("swing 100", "wait 8", "look"));
        // The 3-second wait lets the got-away message clear before the next cast.
        Assert.Contains("Hold the cast button", Play.Do("wait 3", "key1", "look"));
    }

    [Fact]
    public void ReelingHardBreaksTheLine()
    {
        Play.Start("Scene_Lake_C01");
        Play.Do("key1", "key1");
        Fishing.Cast();
        string shown = Play.Do("swing 100", "wait 2");
        // The 300-round cap ends the loop if the line never breaks.
        for (int i = 0; i < 300 && !shown.Contains("The line broke!"); i++) shown = Play.Do("down", "down", "look");
        Assert.Contains("The line broke!", shown);
    }

    [Fact]
    public void AFishStrongerThanTheRodShowsTheRodPanel()
    {
        // The first ocean checkpoint's fish outpulls the starting rod.
        Play.Start("Scene_Ocean_C01");
        Play.Do("key1", "key1");
        Fishing.Cast();
        Assert.Contains("Your rod is too weak", Fishing.Land());
        // After the rod panel closes, casting works again.
        Assert.Contains("Hold the cast button", Play.Do("key1", "key1", "look"));
    }
}

public class QuestTests
{
    [Fact]
    public void CatchesCountTowardTheMissionThenTheNextCheckpointLoads()
    {
        Play.Start("Scene_Lake_C01");
        Play.Do("key1", "key1");
        for (int catches = 1; catches <= 3; catches++)
        {
            Fishing.Cast();
            Assert.Contains("You caught:", Fishing.Land());
            // After the first catch, pausing shows the tally 1 of 3, and key1 resumes.
            if (catches == 1) Assert.Contains("(1/3)", Play.Do("key1", "key2", "look", "key1"));
            else Play.Do("key1");
            if (catches < 3) Play.Do("wait 3", "key1");
        }
        // After the third catch the scene stays until key1 closes the result.
        Assert.Equal("Scene_Lake_C01", EngineHost.ActiveScene);
        Play.Do("key1");
        Assert.Equal(("Scene_Lake_C02", 2), (EngineHost.ActiveScene, Global.checkPoint));
    }

    [Fact]
    public void AMissionForTwoKindsNeedsBoth()
    {
        Play.Start("MainMenu");
        Global.gameSence = 0;
        Global.checkPoint = 3;
        ReadData.Instance.IntalSaveData(0);
        ReadData.Instance.SetFishGameRecord("Fish004");
        // Checkpoint 3 asks for 2 of fish 4 and 1 of fish 5, so two of fish 4 alone are not
        // enough.
        ReadData.Instance.SetFishGameRecord("Fish004");
        Assert.False(ReadData.Instance.CheckFishGameRecord());
        ReadData.Instance.SetFishGameRecord("Fish005");
        Assert.True(ReadData.Instance.CheckFishGameRecord());
    }

    [Fact]
    public void TheUpdateEquipmentTipShowsOnTheFirstVisitToCheckpointThree()
    {
        Play.Start("Scene_Lake_C03");
        Assert.Contains("UpdateEqu", Play.Do("look"));
        // Keeping the prefs makes this the second visit, so the tip is not shown again.
        Play.Start("Scene_Lake_C03", keepPrefs: true);
        Assert.DoesNotContain("UpdateEqu", Play.Do("look"));
    }
}
