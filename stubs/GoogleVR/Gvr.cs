// Stand-in for the Google VR SDK (GvrViewer, GvrHead, StereoController): VR mode and head-tracking state, no rendering.
using UnityEngine;

public class GvrViewer : MonoBehaviour
{
    static GvrViewer instance;
    public bool VRModeEnabled;
    public Pose3D HeadPose = new Pose3D();

    public static GvrViewer Instance
    {
        get
        {
            if (instance == null) instance = new GameObject("GvrViewerMain").AddComponent<GvrViewer>();
            return instance;
        }
    }

    public void Recenter()
    {
        HeadPose.Orientation = Quaternion.identity;
    }

    public class Pose3D
    {
        public Quaternion Orientation = Quaternion.identity;
    }
}

public class GvrHead : MonoBehaviour
{
    public static bool Log;
    public Vector3 LockAngle;
    public Vector3 LockAngleMin;
    public bool trackRotation = true;
    public bool trackPosition = true;
}

public class StereoController : MonoBehaviour
{
    public float Position;
    public int Updates;

    public void SetPosition(float position) { Position = position; }
    public void UpdateCamValues() { Updates++; }
}
