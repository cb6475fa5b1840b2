using UnityEngine;
using Xunit;

public class RodTests
{
    [Fact]
    public void TiltTurnsTheRodKeysCastAndALostRodPausesUntilFoundAgain()
    {
        Play.Start("Scene_Horbor_C01", simulation: false, add: "BlePCControl");
        Assert.Contains("Disconnected/Word", Play.Do("look"));
        Assert.DoesNotContain("Disconnected", Play.Do("connect", "wait 10", "look"));
        // The tilt is read as a rod angle, turning the holder to 330 degrees on x.
        Play.Do("tilt -128 0 200", "wait 1");
        Assert.Equal(330, System.Math.Round(GameObject.Find("Rod Holder").transform.localEulerAngles.x));
        Assert.Contains("Hold the cast button", Play.Do("key1", "press S", "look"));
        Assert.Contains("FishRod01(Clone): [swing]", Play.Do("press Return", "look"));
        // Losing the rod pauses the game until it is found again.
        Assert.Contains("Disconnected/Word", Play.Do("disconnect", "look"));
        Assert.True(Global.Pause);
        // Ten seconds after reconnecting, the notice is gone and play resumes.
        Assert.DoesNotContain("Disconnected", Play.Do("connect", "wait 10", "look"));
        Assert.False(Global.Pause);
    }

    [Fact]
    public void SimulationIgnoresALostRod()
    {
        Play.Start("Scene_Horbor_C01");
        // In simulation, a disconnect never shows the notice.
        Assert.DoesNotContain("Disconnected", Play.Do("disconnect", "wait 1", "look"));
    }
}
