using System.Globalization;
using UnityEngine;
using Xunit;

public class DataTests
{
    [Fact]
    public void ReadersGiveTheSheetsValuesOnEveryLoadAndInAnyLocale()
    {
        Play.Start("MainMenu");
        // Under de-DE the comma is the decimal mark, so the sheets must still read 0.1 and 0.7
        // while these loads run.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        Play.Do("key1", "key1", "key1", "key1");
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Assert.Equal(("Tutorial", 2, 0.1f), (EngineHost.ActiveScene, ReadFishData.shoseDic.Count, ReadBaitData.Instance.GetBaitData(1).FishSizebonus));
        ReadFishRodData.FishRodDic rod = ReadFishRodData.Instance.GetFishRodData(2);
        Assert.Equal(("Graphite Rod", 8000, 0.7f), (rod.Name, rod.price, rod.tesionbonus));
        Assert.Equal(5, ReadFishRodData.Instance.GetFishRodLength());
        ReadFishData.FishDic fish = ReadFishData.Instance.GetFishData(0);
        Assert.Equal(("Atlantic Mackerel", 1.5f, 40), (fish.Name, fish.BasicWeight, fish.BasicPrice));
        Assert.Equal(34, ReadFishData.Instance.GetFishLength() - 2);
        Assert.Equal("Old Boot", ReadFishData.Instance.GetShoseData(0).Name);
    }

    [Fact]
    public void HookTimeIsLongerInTheWrongWater()
    {
        Play.Start("MainMenu");
        Global.BaitSwitchNum = 2;
        Global.gameSence = 1;
        // The same bait hooks in 8 seconds in scene 1 but takes 15 in scene 3.
        Assert.Equal(8, ReadBaitData.Instance.HookTime());
        Global.gameSence = 3;
        Assert.Equal(15, ReadBaitData.Instance.HookTime());
    }

    [Fact]
    public void EveryMissionTypeIsParsed()
    {
        Play.Start("MainMenu");
        Global.gameSence = 0;
        ReadData.Instance.SetGameData(0);
        GameMission any = ReadData.Instance.GetGameMission(1);
        // Checkpoints 1 to 4 of scene 0 hold mission types 1 to 4; type 1 carries -1 as its fish
        // number.
        Assert.Equal((1, 3, -1), (any.Type, any.FishIndex[0], any.FishNo[0]));
        GameMission one = ReadData.Instance.GetGameMission(2);
        Assert.Equal((2, "Catch 2 Scup", 3), (one.Type, one.mission, one.FishNo[0]));
        GameMission both = ReadData.Instance.GetGameMission(3);
        Assert.Equal((3, "Catch 2 Winter Flounder & 1 Black Sea Bass"), (both.Type, both.mission));
        // The counts follow the text: 2 of the first kind, then 1 of the second.
        Assert.Equal(new[] { 2, 1 }, both.FishIndex);
        // Fish numbers 4 and 5 are the ones named "Fish004" and "Fish005" in the quest tests.
        Assert.Equal(new[] { 4, 5 }, both.FishNo);
        GameMission either = ReadData.Instance.GetGameMission(4);
        Assert.Equal(4, either.Type);
        Assert.Equal(new[] { 5, 6 }, either.FishNo);
        Assert.Equal(7, ReadData.Instance.GetCheckPoint(2).Count);
    }
}
