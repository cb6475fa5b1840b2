using UnityEngine;
namespace VRFishingGameKit.FishRod
{
	public class FishEngine : MonoBehaviour {
		[SerializeField]
		private  Animator FishRodAnimation;
		//引用
		[SerializeField]
		public FishRodAnimator mFishRodAnimator;
		//使用右手釣竿
		[SerializeField]
		public GameObject FishRodRight;
		//使用左手釣竿
		[SerializeField]
		public GameObject FishRodLeft;
		//使用手臂位置
		[SerializeField]
		public GameObject LineUpPoint;
		
		[SerializeField]
		private Animator FishRodRightAnimator;
		[SerializeField]
		private Animator FishRodLeftAnimator;
		//右手
		[SerializeField]
		public GameObject FishHandRight;
		//左手
		[SerializeField]
		public GameObject FishHandLeft;
		[SerializeField]
		private Animator FishHandRightAnimator;
		[SerializeField]
		private Animator FishHandLeftAnimator;
		//引用
		[SerializeField]
		private GameObject FishRod;
		//引用
		[SerializeField]
		private FallowSmoothFish mFallowSmoothFish;
		//引用
		[SerializeField]
		private  GameObject LineUpPointNotAngle;
		//引用
		[HideInInspector]
		public  FishRodManger mFishRodManger;
		//引用
		[HideInInspector]
		public  GameObject RopeLineTheFirst;
		public static FishEngine Instance;

		void Start()
		{
			Instance=this;
			mFishRodAnimator.SetFishEngine(this);
			// FishReelHand below calls into mFishRodManger, so this lookup must come first. When
			// it is null, only a log is written and the call below throws NullReferenceException.
			mFishRodManger=FishRodManger.Instance;
			if(mFishRodManger==null)
			{
				Debug.Log("FishRodMange not found   ");
			}
			FishReelHand();

			FishLinePosition();
			mFallowSmoothFish.SetFishbone(FishRod);
			FallowSmoothFish.Instance.SetFishRod(LineUpPointNotAngle);
			// eulerAngles is a Vector3 struct, so the arm's rotation at Start is passed as a fixed
			// snapshot.
			mFallowSmoothFish.SetLineUpLine(LineUpPoint,LineUpPoint.transform.eulerAngles);
		
		}
		//釣竿角度回正
		public  void SetFishRodBoneZero()
		{
			this.FishRod.transform.localRotation= Quaternion.Euler(0,0,0); 

		}
		//揮竿
		public void ReceiveSwing()
		{
		
			// The state is switched to Casting before the cast starts.
			mFishRodManger.GameSenceState=(int)GameFishState.Casting;
			mFishRodManger.CastingLine(LineUpPoint);
		}
		//釣竿左右手
		private void FishReelHand()
		{	
			// Any value other than LeftHand selects the right hand. Only the active side's
			// animators are handed to the manager.
			if(Global.FishHand==(int)Global.ReelMode.LeftHand)
			{
				FishRodRight.SetActive(false);
				FishRodLeft.SetActive(true);
				FishHandRight.SetActive(false);
				FishHandLeft.SetActive(true);
				mFishRodManger.SetFishRod(FishRodAnimation,FishRodLeftAnimator,FishHandLeftAnimator);
			}else{
			
				FishRodRight.SetActive(true);
				FishRodLeft.SetActive(false);
				FishHandLeft.SetActive(false);
				FishHandRight.SetActive(true);
				mFishRodManger.SetFishRod(FishRodAnimation,FishRodRightAnimator,FishHandRightAnimator);
			}
		}
		//釣魚線位置
		private void FishLinePosition()
		{
			// FindGameObjectsWithTag returns only active objects. If several are named "Line", the
			// last one found wins. If there are none, RopeLineTheFirst stays null and the reparent
			// below throws.
			GameObject[] tempStaticLines = GameObject.FindGameObjectsWithTag("Rope");
			foreach (GameObject tempTheLine in tempStaticLines) {
				switch(tempTheLine.name)
				{
					case "Line":
						RopeLineTheFirst=tempTheLine;
					break;
				}
			}
			// Parenting and then zeroing localPosition puts the line's start exactly on the arm
			// point.
			RopeLineTheFirst.transform.parent=LineUpPoint.transform;
			RopeLineTheFirst.transform.localPosition=new Vector3(0,0,0);
		}
		public void BendPlay()
		{
		}

	}
}
