/*
 * Switches stereo VR on or off through the Gvr viewer and limits head tracking on the cameras.
 * Awake stores the static Instance and a snapshot of Camera.allCameras, which the other methods
 * loop over. Start applies the head lock to those cameras one second later. Changes to the lock
 * fields take effect only when SetLockCamera runs again, through SetRotationAngle or
 * setRotationAngle.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// FishGame use
/// 手物景控制
/// </summary>
public class VRCameraMain : MonoBehaviour {


	[SerializeField]
	public bool LockAngleClick = false;
	[SerializeField]
	public bool LockPositionClick = false;
	[SerializeField]
	private bool Log = false;

	/// <summary>
	/// 最大頭角
	/// </summary>
	[SerializeField]
	public Vector3 LockAngleMax = new Vector3 (0f, 0.6f, 0.9f);
	/// <summary>
	/// 最小頭運動角
	/// </summary>
	[SerializeField]
	public  Vector3 LockAngleMin = new Vector3 (-0.2f, -0.6f, 0f);
	public static VRCameraMain Instance;
	// Use this for initialization
	void Awake(){
		Instance = this;

		// Camera.allCameras lists only the cameras enabled at this moment, so cameras enabled
		// later are not in AllCam.
		AllCam = Camera.allCameras;
	}

	void Start () {
		Debug.Log ("");

		// One second later, this copies the lock fields to every cached camera that has a GvrHead.
		Invoke ("SetLockCamera", 1);
		GvrHead.Log = Log;
	}

	private Camera[] AllCam;


	/// <summary>
	/// 是否要VR
	/// </summary>
	/// <param name="visible">If set to <c>true</c> visible.</param>
	public void SetCamVREnable(bool visible)
	{
		Global.VRMode = visible;
		GvrViewer.Instance.VRModeEnabled = visible;
		SetVRVisible (visible);
	}
	//最大鎖頭角度
	public void SetLockAngle(Vector3 angle)
	{
		// The value is only stored; the cameras pick it up on the next SetLockCamera.
		LockAngleMax = angle;
	}
	/// <summary>
	/// X 轉動 Y  轉動
	/// </summary>
	public void SetRotationAngle()
	{
		LockAngleClick = true;
		LockPositionClick = true;
		SetLockCamera ();
	}
	public void setRotationAngle(bool Angle,bool position)
	{
		LockAngleClick = Angle;
		LockPositionClick = position;
		SetLockCamera();
	}
	/// <summary>
	/// 解決正反
	/// </summary>
	/// <param name="CamPosition">Cam position.</param>
	public void SetVRPosition(float CamPosition)
	{
		if (AllCam == null)
		{
			AllCam = Camera.allCameras;
		}
		foreach (Camera mCam in AllCam)
		{
			StereoController temp = mCam.GetComponent<StereoController>();
			Debug.Log ("mCam: " + mCam.name + "   temp:" + temp);
			// Passes the same offset to each cached camera's StereoController.
			temp.SetPosition (CamPosition);
		}
	}

	/// <summary>
	/// 是否啟動VR 
	/// </summary>
	/// <param name="visible">If set to <c>true</c> visible.</param>
	public void SetVRVisible(bool visible)
	{
		if (AllCam == null) {
			AllCam = Camera.allCameras;
		}
			GvrViewer.Instance.VRModeEnabled = visible;

		// Enabling updates each camera's stereo values and then disables the camera component
		// itself. Disabling VR changes only the viewer flag.
		if (visible) {
			StereoController temp;
			foreach (Camera mCam in AllCam) {
				temp = mCam.GetComponent<StereoController> ();
				Debug.Log ("mCam: " + mCam.name + "   temp:" + temp);
				temp.UpdateCamValues ();
				mCam.enabled = false;
			}
		}


	}

	private void SetLockCamera()
	{
		foreach (Camera mCam in AllCam)
		{
			GvrHead head = mCam.GetComponent<GvrHead>();

			if (head == null)
			{
				continue;
			}
			head.LockAngle = LockAngleMax;
			head.LockAngleMin = LockAngleMin;
			// Rotation tracking follows LockAngleClick, while position tracking is always turned
			// off here, whatever LockPositionClick holds.
			head.trackRotation = LockAngleClick;
			head.trackPosition = false;
		}
	}

}
