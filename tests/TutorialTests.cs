using UnityEngine;
using Xunit;

public class TutorialTests
{
    [Fact]
    public void TheTutorialGuidesACatchAndReturnsToTheMenu()
    {
        Play.Start("Tutorial");
        Assert.Contains("Welcome to VR Real Feel Fishing game tutorial!", Play.Do("look"));
        // The first tip follows the welcome after about 5 seconds.
        Assert.Contains("First of all, grip your fishing rod.", Play.Do("wait 5.1", "look"));
        // Five key1 presses step the tutorial text on to the casting tip.
        Assert.Contains("Sweep the rod forward", Play.Do("key1", "key1", "key1", "key1", "key1", "look"));
        // The wait tip may show during the cast itself, so the cast output is checked with the
        // later look.
        Assert.Contains("Wait for the fish to catch the bait.", Fishing.Cast() + Play.Do("look"));
        string shown = Fishing.Land();
        Assert.Contains("You caught:", shown);
        // Four key1 presses step through the closing texts; each look collects what they show.
        string rest = Play.Do("key1", "look", "key1", "look", "key1", "look", "key1", "look");
        Assert.Contains("Go get some big fishes!", rest);
        Play.Do("key1");
        // Finishing the tutorial returns to the main menu with checkpoint 6.
        Assert.Equal(("MainMenu", 6), (EngineHost.ActiveScene, Global.checkPoint));
    }
}

public class PauseAndSoundTests
{
    [Fact]
    public void ACastIntoTheRippleShowsTheBonusAndPaysDouble()
    {
        Play.Start("Scene_Lake_C01");
        Play.Do("key1", "key1");
        // With the ripple turned to identity, a swing of 50 lands the bait inside it.
        BubbleManager.Instance.transform.localRotation = Quaternion.identity;
        // The bonus shows 1.5 seconds after the cast and is gone 2 seconds later.
        Assert.Contains("Coins x2", Play.Do("hold key1", "swing 50", "release key1", "wait 1.5", "look"));
        Assert.DoesNotContain("Coins x2", Play.Do("wait 2", "look"));
        string result = Play.Do("wait 2") + Fishing.Land();
        string name = result.Split("Name: \"")[1].Split('"')[0];
        int price = System.Array.Find(ReadFishData.fishDic, f => f.Name == name).BasicPrice;
        // Inside the ripple the catch pays twice its base price, for example 40 becomes 80.
        Assert.Contains("Coins: \"" + 2 * price + "\"", result);
    }

    [Fact]
    public void PauseStopsTimeShowsTheQuestAndCountsDownInAFight()
    {
        Play.Start("Scene_Lake_C01");
        // key2 pauses; the quest panel shows the mission with its tally 0 of 3.
        string paused = Play.Do("key1", "key2", "look");
        Assert.Contains("(paused)", paused);
        Assert.Contains("Catch 3 fish (0/3)", paused);
        Assert.DoesNotContain("(paused)", Play.Do("key1", "look"));
        Play.Do("key1");
        Fishing.Cast();
        Play.Do("swing 100", "wait 2");
        // Pausing during a fight still opens the menu, where Down highlights Quit.
        Assert.Contains("Quit: [Highlighted]", Play.Do("key2", "down", "look"));
        // Resuming during a fight starts a countdown from 3.
        Assert.Contains("Count3: \"3\"", Play.Do("up", "key1", "look"));
    }

    [Fact]
    public void EquipmentInThePauseMenuPutsAnOwnedRodInTheHand()
    {
        Play.Start("MainMenu");
        // This buys and equips the Fiberglass Rod, then the lake scene starts with those prefs.
        Play.Do("key1", "key1", "down", "key1", "key1", "down", "key1", "key1", "key1");
        Play.Start("Scene_Lake_C01", keepPrefs: true);
        Global.FishHand = (int)Global.ReelMode.RightHand;
        Assert.Contains("Fiberglass Rod", Play.Do("key1", "key2", "down", "key1", "key1", "down", "look"));
        Play.Do("key1", "key1");
        // Equipping from the pause menu puts the new rod in the chosen hand and removes the old
        // one.
        Assert.Equal("Right Hand_Point", GameObject.Find("FishRod02(Clone)").transform.parent.name);
        Assert.Null(GameObject.Find("FishRod01(Clone)"));
    }

    [Fact]
    public void QuitFromThePauseMenuLoadsTheMainMenu()
    {
        Play.Start("Scene_Lake_C01");
        // Two Downs from the top of the pause menu reach Quit.
        Play.Do("key1", "key2", "down", "down", "key1");
        Assert.Equal("MainMenu", EngineHost.ActiveScene);
    }

    [Fact]
    public void AmbienceMusicAndTheTensionAlarmPlay()
    {
        Play.Start("MainMenu");
        Assert.Contains("Sunshine and Sand (Vox) (loop)", Play.Do("look"));
        string start = Play.Do("key1", "key1", "key1", "key1", "look");
        Assert.Contains("Harbor_ship (loop)", start);
        // The harbor scene plays its ambience and its music together.
        Assert.Contains("Bossa Brazilian (loop)", start);
        Play.Do("key1", "key1", "key1", "key1", "key1", "key1");
        Fishing.Cast();
        string shown = Play.Do("swing 100", "wait 4", "look");
        // A fish on the line switches to the fight music.
        Assert.Contains("Rio Games Rythm (loop)", shown);
        // Hard reeling raises the tension until the alarm loops; 100 rounds cap the wait.
        for (int i = 0; i < 100 && !shown.Contains("sound: Alarm"); i++) shown = Play.Do("down", "down", "down", "look");
        Assert.Contains("sound: Alarm (loop)", shown);
    }
}
