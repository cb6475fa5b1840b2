using UnityEngine;
using Xunit;

public class DebugTests
{
    [Fact]
    public void AddedScriptsBendTheRodDriveTheOlderMenusAndLoadTheirScenes()
    {
        // The added script's Key1 and Key2 bend the rod and bend it back.
        Play.Start("Scene_Horbor_C01", add: "Test");
        Assert.Contains("FishRod01(Clone): [bend]", Play.Do("click Key1", "look"));
        Assert.Contains("FishRod01(Clone): [bend back]", Play.Do("click Key2", "look"));
        Play.Start("Scene_Horbor_C01", add: "GameUI");
        // Two Next presses move the highlight from the first button to Shop.
        Assert.Contains("GameUI/Shop: [Highlighted]", Play.Do("click Next", "click Next", "look"));
        // Pressing Quit here leaves the scene loaded.
        Assert.Contains("GameUI/Quit: [Pressed]", Play.Do("click Next", "click Next", "click Enter", "look"));
        Assert.Equal("Scene_Horbor_C01", EngineHost.ActiveScene);
        Play.Start("MainMenu", add: "VRMainMenu");
        // Choosing Ocean and then C3 loads the third ocean scene and sets checkpoint 3.
        Play.Do("click Menu", "click Free Fishing", "click Ocean", "click C3");
        Assert.Equal(("Scene_Ocean_C03", 3), (EngineHost.ActiveScene, Global.checkPoint));
        Play.Start("MainMenu", add: "MenuCheckPoint");
        Play.Do("click Next", "click Enter");
        Assert.Equal("Scene_Horbor_C02", EngineHost.ActiveScene);
    }

    [Fact]
    public void FishResultTestStepsThroughEveryFishBothWays()
    {
        Play.Start("Scene_Lake_C01");
        Play.Do("key1", "key1");
        Fishing.Cast();
        Fishing.Land();
        Play.Do("key1", "add FishResultTest");
        // The result starts on Atlantic Mackerel. Up and Down step opposite ways, so two Downs
        // after one Up pass it, and one more Up lands back on it.
        Assert.Contains("Name: \"Atlantic Herring\"", Play.Do("click Up", "look"));
        Assert.Contains("Name: \"Bluefin Tuna\"", Play.Do("click Down", "click Down", "look"));
        Assert.Contains("Name: \"Atlantic Mackerel\"", Play.Do("click Up", "look"));
    }
}
