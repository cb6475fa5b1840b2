using UnityEngine;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// In simulation, two key1 presses go from the start screen straight to the main menu.
    /// </summary>
    static string ToMainMenu()
    {
        Play.Start("MainMenu");
        return Play.Do("key1", "key1", "look");
    }

    [Fact]
    public void StartScansForTheRodThenHeadsetThenMainMenu()
    {
        // Without simulation, the rod scan comes first and the headset step shows only after
        // "connect".
        Play.Start("MainMenu", simulation: false);
        Assert.Contains("Scan/Title", Play.Do("key1", "look"));
        Assert.Contains("HeadSet/Title", Play.Do("connect", "key1", "look"));
        Assert.Contains("Center/Fishing: [Highlighted]", Play.Do("key1", "look"));
    }

    [Fact]
    public void ArrowsMoveTheHighlightAndKeysOpenAndClose()
    {
        ToMainMenu();
        // key2 at the top level keeps the menu where it is.
        Assert.Contains("Center/Fishing: [Highlighted]", Play.Do("key2", "look"));
        Assert.Contains("Center/Setting: [Highlighted]", Play.Do("up", "look"));
        Assert.Contains("Settings/Title", Play.Do("key1", "look"));
        Assert.Contains("Center/Setting: [Highlighted]", Play.Do("key2", "look"));
        Assert.Contains("Center/Collect: [Highlighted]", Play.Do("down", "down", "down", "look"));
    }

    [Fact]
    public void SettingsChooseTheReelHandAndKeepMusicOff()
    {
        ToMainMenu();
        // This path opens Settings and picks the second reel hand, stored as 2.
        Play.Do("up", "key1", "key1", "down", "key1");
        Assert.Equal(2, Global.FishHand);
        Assert.Contains("Music On", Play.Do("key2", "down", "key1", "look"));
        // Turning the music off must survive a restart that keeps the prefs.
        Assert.DoesNotContain("sound: Sunshine", Play.Do("down", "key1", "look"));
        Play.Start("MainMenu", keepPrefs: true);
        Assert.DoesNotContain("sound: Sunshine", Play.Do("look"));
    }

    [Fact]
    public void TheRightReelHandHoldsTheRod()
    {
        ToMainMenu();
        // After choosing the right hand, the rod is parented to the right hand point in the
        // tutorial.
        Play.Do("up", "key1", "key1", "down", "key1", "key2", "key2", "down", "key1", "key1");
        Assert.Equal(("Tutorial", "Right Hand_Point"), (EngineHost.ActiveScene, GameObject.Find("FishRod01(Clone)").transform.parent.name));
    }

    [Fact]
    public void ShopBuysWhatCoinsAllowAndKeepsIt()
    {
        ToMainMenu();
        Assert.Contains("Fiberglass Rod", Play.Do("down", "key1", "key1", "down", "look"));
        Assert.Contains("Equip?", Play.Do("key1", "key1", "look"));
        // The Fiberglass Rod costs 2000: 59999 - 2000 = 57999.
        Assert.Equal(57999, Global.TotalMoney);
        Play.Do("key1");
        // The dearer rod is refused and the money stays the same.
        Assert.Contains("Not enough money", Play.Do("down", "down", "down", "key1", "look"));
        Assert.Equal(57999, Global.TotalMoney);
        Play.Start("MainMenu", keepPrefs: true);
        // The money and rod number are saved, so a restart keeping prefs still shows them.
        Assert.Equal((57999, 1), (Global.TotalMoney, PlayerPrefs.GetInt("FishRodNum")));
    }

    [Fact]
    public void CollectionPagesWrapAndShowAFishRecord()
    {
        ToMainMenu();
        ReadData.Instance.SetFishWeightRecord("Fish001", 1.5f);
        // The collection has three pages, and Up from page 1 wraps to page 3.
        Assert.Contains("\"1/3\"", Play.Do("down", "down", "key1", "look"));
        Assert.Contains("\"3/3\"", Play.Do("up", "look"));
        // Page 3's entry has no record, so no record panel opens.
        Assert.DoesNotContain("FishRecord", Play.Do("key1", "look"));
        Assert.Contains("\"1/3\"", Play.Do("down", "look"));
        // The weight set above for "Fish001" lets its record panel open.
        Assert.Contains("FishRecord/Name: \"Atlantic Mackerel\"", Play.Do("down", "key1", "look"));
        Assert.DoesNotContain("FishRecord", Play.Do("key1", "down", "key1", "look"));
    }

    [Fact]
    public void FishingLoadsTheTutorialFirstThenTheChosenCheckpoint()
    {
        ToMainMenu();
        Play.Do("key1", "key1");
        // The first Fishing always goes to the tutorial.
        Assert.Equal("Tutorial", EngineHost.ActiveScene);
        Play.Start("MainMenu", keepPrefs: true);
        Play.Do("key1", "key1", "key1", "key1", "down", "key1", "down", "key1");
        // Lake is scene 1; picking its second checkpoint loads it and sets checkpoint 2.
        Assert.Equal(("Scene_Lake_C02", 1, 2), (EngineHost.ActiveScene, Global.gameSence, Global.checkPoint));
    }
}
