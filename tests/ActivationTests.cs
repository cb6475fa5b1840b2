using UnityEngine;
using Xunit;

public class ActivationTests
{
    [Fact]
    public void TheServerRefusesAndNothingUnlocks()
    {
        // The server on port 8765 refuses activation, so the answer shows and the unlock flag
        // stays zero.
        var server = ActivationServer.Start(8765);
        Play.Start("AppActivateTest");
        Assert.Contains("Answer: \"activate fail", Play.Do("wait 0.1", "look"));
        Assert.Equal(0, PlayerPrefs.GetInt("AppActivate", 0));
        server.Stop();
        // With the server stopped, no answer text appears at all.
        Play.Start("AppActivateTest");
        Assert.DoesNotContain("Answer", Play.Do("wait 0.1", "look"));
        Assert.Equal(0, PlayerPrefs.GetInt("AppActivate", 0));
    }
}
