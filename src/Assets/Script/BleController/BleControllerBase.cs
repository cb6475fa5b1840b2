using UnityEngine;

using VRFishingGameKit.FishRod;

namespace VRFishingGameKit
{
	[AddComponentMenu("")]
	public class BleControllerBase:MonoBehaviour{

		public GameObject BleObject;
		public float Direct;
		[HideInInspector]
		public FishRodManger mFishRodManger;
		[HideInInspector]
		public static BleControllerBase instance = null;
		[HideInInspector]
		public MenuManager mMenuManager;
		private bool DeviceSimulation;
		[HideInInspector]
		public int CastingValue = 0;
		public virtual void Start()
		{
			instance = this;
			Application.targetFrameRate = 75;

			mFishRodManger=(FishRodManger)gameObject.GetComponent(typeof(FishRodManger));

			if (mFishRodManger != null) 
			{
				BleObject = mFishRodManger.BleController;
			} 
			if (mFishRodManger == null)
			{
				Debug.Log ("BleControllerBase    FishRodMange not found     "+ gameObject.name);
			}
			mMenuManager = (MenuManager)gameObject.GetComponent (typeof(MenuManager));
			if (mMenuManager == null)
			{
				Debug.Log ("BleControllerBase    mMenuManager not found   "+ gameObject.name);
			}
		}
			
		public virtual void Update(){

		}
		//Spwing Rod
		public	virtual void Swing(){
			if (mFishRodManger != null) 
			{
				mFishRodManger.FishRodAnimator.StopPlayback ();
				mFishRodManger.FishRodAnimator.Play ("swing");
				mFishRodManger.FishReelAnimator.StopPlayback ();
				mFishRodManger.FishReelAnimator.Play ("swing");
				mFishRodManger.FishHandAnimator.StopPlayback ();
				mFishRodManger.FishHandAnimator.Play ("swing");
				SoundPlay.Instance.PlayMainSound ("FishRod/Rod_Swing");
			}
		}
		private float ReelTime;
		/// <summary>
		/// Two keys
		/// </summary>
		public	virtual void Key2(){
			if (mFishRodManger != null) 
			{
				if (mFishRodManger.Tutorial) 
				{
					mFishRodManger.TutorialKey2();
				} 
				else 
				{
					switch (mFishRodManger.GameSenceState) 
					{
					case 4:
						QuestManger.Instance.SetQuestFinshPane (false);
						mFishRodManger.SetGameSenceState (2);
						break;
					default:
						mFishRodManger.GameUIKey2(true);
						break;
					}
				}
			} 
			else if (mMenuManager != null) 
			{
				mMenuManager.Key2Sence ();
			}
		}
		/// <summary>
		/// one key
		/// </summary>
		public virtual	void Key1(){
			if (mFishRodManger != null) 
			{
				if (mFishRodManger.FishingSetting) {
					Debug.Log ("BleControllerBase Key1 FishingSetting");
					mFishRodManger.GameUIKey1 ();
				} 
				else if (mFishRodManger.Tutorial && Global.Pause) 
				{
					mFishRodManger.TutorialKey1 ();
				} else {


					Debug.Log (" 1 GameSenceState" + mFishRodManger.GameSenceState + "  ");

					switch (mFishRodManger.GameSenceState) {
					case 0:
						Debug.Log (" 1 GameFishState.Quest:!!!   ");
						QuestManger.Instance.SetQuestPanel (false);
						mFishRodManger.SetGameSenceState (2);
						break;
					case 2:
						if (GameUIWord.Instance != null) {
							GameUIWord.Instance.SetTipWordvisible (false, 3);
							GameUIWord.Instance.SetTipWordvisible (false, 2);
							GameUIWord.Instance.SetTipWordvisible (false, 1);
							GameUIWord.Instance.SetTipWord (true, 5);
						}
						CastingValue = 0;
						mFishRodManger.SetGameSenceState (12);

						break;
					case 7:
						mFishRodManger.WinFishPoint (false);
						GameFishResult.Instance.SetFishResultMenu (false);
						mFishRodManger.SetGameSenceState (2);

						if (QuestManger.Instance != null && ReadData.Instance.CheckFishGameRecord ()) {
							BleShootingPlugin.SetKey1ButtonEvent (false);
							mFishRodManger.SetGameSenceState (4);
							mFishRodManger.GameSenceState = 4;
							QuestManger.Instance.SetQuestFinshPane (true);
						}
						if (FishPoint.Instance != null) {
							FishPoint.Instance.DestroyFish ();
						}
						break;
					case 4:
						QuestManger.Instance.SetQuestFinshPane (false);
						mFishRodManger.SetGameSenceState (2);
						if (Global.checkPoint != 5) 
						{
							QuestManger.Instance.NextUnlockedKey1 ();
						} 
						else 
						{
							if (Global.gameSence == 3) 
							{
								return;
							}
							UnityEngine.SceneManagement.SceneManager.LoadScene ("MainMenu");
						}
						break;
					case 9:
						QuestManger.Instance.SetFishRodLevel (false);
						mFishRodManger.SetGameSenceState (2);
						break;
					case 11:
						QuestManger.Instance.SetUpdateEqu (false);
						if (ReadData.Instance.GetFishGameComplete () == 0) {
							QuestManger.Instance.SetQuestPanel (true);
							mFishRodManger.SetGameSenceState (0);
						} else {
							mFishRodManger.SetGameSenceState (2);
						}
						break;
					case 18:
						mFishRodManger.SetFiveSecond ();
						break;
					case 19:
						mFishRodManger.SetFiveSecond ();
						break;
					case 20:
						mFishRodManger.SetFiveSecond ();
						break;
					case 21:
						mFishRodManger.SetFiveSecond ();
						break;
					case 22:
						mFishRodManger.SetFiveSecond ();
						break;
					case 23:
						mFishRodManger.SetFiveSecond ();
						break;
					case 29:
						mFishRodManger.SetFiveSecond ();
						break;
					case 30:
						GameFishResult.Instance.SetFishResultTutorial (false);
						GameFishResult.Instance.SetFishVisible (false);
						mFishRodManger.GameSenceState = 31;
						mFishRodManger.SetWordCase ();
						break;
					case 31:
						mFishRodManger.SetFiveSecond ();
						break;
					case 32:
						mFishRodManger.SetFiveSecond ();
						break;
					case 33:
						mFishRodManger.SetFiveSecond ();
						break;
					case 34:
						mFishRodManger.SetFiveSecond ();
						break;
					}
				}
			} 
			else if (mMenuManager != null) 
			{
				mMenuManager.Key1Sence ();
			}
		}
		public virtual void FishSwing(){

			if (mFishRodManger == null) {
				return;
			}
			if (mFishRodManger.GameSenceState == 12) {
				if (BleShootingPlugin.GetKey1ButtonEvent ()) {
					if (CastingValue == 0) {
						CastingValue = BleShootingPlugin.SwingValue;
					} else {
						CastingValue = (CastingValue + BleShootingPlugin.SwingValue) / 2;

					}
					mFishRodManger.GameSenceState = 13;
					Swing ();
					if (GameUIWord.Instance != null) {
						GameUIWord.Instance.SetTipWord (false, 5);
					}
				}
			} else if (mFishRodManger.GameSenceState == 13) {
				if (CastingValue == 0) {
					CastingValue = BleShootingPlugin.SwingValue;
				} else {
					CastingValue = (CastingValue + BleShootingPlugin.SwingValue) / 2;
				}

				mFishRodManger.SetCastingValue (CastingValue);
			} else if (mFishRodManger.GameSenceState == 14) {
				mFishRodManger.GoFishingPull ();
			} else if (mFishRodManger.GameSenceState == 15) 
			{
				TessionUI.Instance.PullNowAction ();
			}
		}

		void FishReelAnimatorStop()
		{
			if (Time.time - ReelTime > 1) 
			{
				mFishRodManger.FishReelAnimator.StopPlayback ();
				mFishRodManger.FishHandAnimator.StopPlayback ();
			}
		}
		public virtual void FishFeelDirection(int direction){

			if (mFishRodManger != null) 
			{
				if (mFishRodManger.Tutorial && Global.Pause) 
				{
					mFishRodManger.TutorialArrow(direction);
				}
				else 
				{
					mFishRodManger.GameDeviceDirection (direction);
					if (mFishRodManger.isFishing) {
						ReelTime = Time.time;
					}
				}
			} 
			else if (mMenuManager != null) 
			{
				
				if (direction == 1) 
				{
					mMenuManager.UPSence ();
				} 
				else 
				{
					mMenuManager.downSence ();
				}
			}
		}
	}
		
}
