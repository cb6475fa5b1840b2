using UnityEngine;
using Xunit;

public class ViewTests
{
    [Fact]
    public void CameraLocksHeadAnglesAndTurnsVRModeOnAndOff()
    {
        Play.Start("MainMenu");
        GvrHead head = Object.FindObjectOfType<GvrHead>();
        Assert.True(head.trackPosition);
        // After about a second, position tracking stops and the head locks to the maximum angle.
        Play.Do("wait 1.1");
        Assert.False(head.trackPosition);
        Assert.Equal(VRCameraMain.Instance.LockAngleMax, head.LockAngle);
        VRCameraMain.Instance.SetCamVREnable(true);
        Assert.True(Global.VRMode && GvrViewer.Instance.VRModeEnabled);
        // Turning VR mode on updates the stereo controller exactly once.
        Assert.Equal(1, head.GetComponent<StereoController>().Updates);
        VRCameraMain.Instance.SetCamVREnable(false);
        Assert.False(Global.VRMode || GvrViewer.Instance.VRModeEnabled);
    }

    [Fact]
    public void CheckpointStartRecentersTheHead()
    {
        Play.Start("MainMenu");
        // The head is turned 40 degrees before the checkpoint starts.
        GvrViewer.Instance.HeadPose.Orientation = Quaternion.Euler(0, 40, 0);
        Global.gameSence = 1;
        SelecttSence.CheckPointSence(3);
        // Starting a checkpoint resets the stored rotation to identity and sets the VR angle flag.
        Assert.Equal(Quaternion.identity, Global.Rot);
        Assert.True(Global.VRAngle);
    }
}
