/*
 * Positions the fishing line's end during and after a fight. SetWalker pulls the line end toward
 * SplinePosition and starts splineWalker ping-ponging along a Bezier spline, and SetEndSpline
 * hands the line end to a second walker that brings it back. The LineFix methods move the line's
 * fixing object between two parents.
 */
using UnityEngine;
using VRFishingGameKit.FishLine;
using VRFishingGameKit.FishRod;

namespace VRFishingGameKit.Tesion
{
	public class TesionFishing : MonoBehaviour 
	{
		[SerializeField] public BezierSpline[] mBezierSpline;//BezierSpline
		[SerializeField] public GameObject[] mBezierSplineGameObject;

		[SerializeField] private GameObject LineFixObject;
		[SerializeField] private GameObject LineFixPosition;
		[SerializeField] private GameObject LineFixPositionOrign;

		[SerializeField] public GameObject SplinePosition;//釣魚時終點位置
		[SerializeField] public SplineWalker splineWalker;//終點位置的SplineWalker
		[SerializeField] public SplineWalkerChose mEndSplineWalker;//釣到魚或釣魚失敗，釣魚線終點返回
		[SerializeField] public  float duration;
		[SerializeField] public float Position;
		[SerializeField] public FishLineManger mFishLineManger;
		float SmoothSpeed = 7.0f;
		public static TesionFishing Instance;

		/// <summary>
		/// Never changed, so SetWalker uses the first spline.
		/// </summary>
		private int SplineIndex = 0;

		void Awake()
		{
			Instance = this;
		}
		// Use this for initialization
		void Start () {
		
		}

		// Update is called once per frame
		void Update () {
		
		}

		public void SetDuration()
		{
			splineWalker.duration = duration;
		}

		public void SetWalker()
		{
			// Moves the line end one Slerp step of deltaTime * 7 toward the target, about 12% of
			// the remaining gap at 60 fps, so it closes in only when called every frame.
			mFishLineManger.LineTheEnd.transform.position =Vector3.Slerp(
				mFishLineManger.LineTheEnd.transform.position, SplinePosition.transform.position,
				Time.deltaTime * SmoothSpeed);
			mFishLineManger.SetSplineWalkerPosition (SplinePosition);
			splineWalker.spline = mBezierSpline [SplineIndex];
			splineWalker.duration = duration;
			splineWalker.mode = SplineWalkerMode.PingPong;
			splineWalker.enabled = true;
		}
		public void CancleWalker()
		{
			splineWalker.enabled = false;
		}

		public void SetEndSplineInital()
		{
		}

		public void SetEndSpline(Transform temp)
		{
			mFishLineManger.LineTheEnd.transform.position =Vector3.Slerp(
				mFishLineManger.LineTheEnd.transform.position, temp.position,
				Time.deltaTime * SmoothSpeed);
			mEndSplineWalker.Setwalkinital ();
			mEndSplineWalker.SetActive (true);
		}

		public void EndSplineOver()
		{
			mEndSplineWalker.SetActive (false);
		}

		/// <summary>
		/// （旋轉時）魚線轉動控制:對SplineWalker的方向產生影響，魚線只會衝到頭或者追到魚線目標物為止
		/// </summary>
		/// <param name="direction">1------TurnDown , 2------TurnUp </param>
		public void GetUpDownLine(int direction)
		{
			mEndSplineWalker.FishingLineDirection(direction);
		}
		/// <summary>
		/// Gets the progress check.
		/// 檢查是否控制魚線、使魚魚線過程結束
		/// </summary>
		/// <returns><c>true</c>, 若魚過程結束成功, <c>false</c> 若失敗.</returns>
		public bool GetProgressCheck()
		{
			// True once the return walker's progress reaches 1 or more.
			if (mEndSplineWalker.GetProgress ()>= 1.0f) 
			{
				return true;
			}
			return false;
		}

		public void SetLineLocationOrign()
		{
			// Reattaching to the original anchor also zeroes local position and rotation so the
			// object snaps into place; SetLineLocationFix changes only the parent, which in Unity
			// keeps the world pose.
			LineFixObject.transform.parent = LineFixPositionOrign.transform;
			LineFixObject.transform.localPosition = new Vector3 (0, 0, 0);
			LineFixObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
		}

		public void SetLineLocationFix()
		{
			LineFixObject.transform.parent = LineFixPosition.transform;
		}

		public GameObject GetSplinePosition()
		{
			return SplinePosition;
		}
	}
}
