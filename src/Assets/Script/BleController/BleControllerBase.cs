/*
 * Turns rod input (two buttons, swings and up/down direction) into game actions. Derived
 * controllers read a device or the keyboard and call Key1, Key2, FishSwing and FishFeelDirection.
 * Each of these routes on FishRodManger.GameSenceState to state changes and UI panels, or to
 * MenuManager when the GameObject has no FishRodManger. Start must run first, because it fetches
 * both components from the same GameObject and sets the static instance. CastingValue carries the
 * swing strength from casting through to FishRodManger.SetCastingValue.
 */
using UnityEngine;

using VRFishingGameKit.FishRod;

namespace VRFishingGameKit
{
	[AddComponentMenu("")]
	public class BleControllerBase:MonoBehaviour{

		/// <summary>
		/// This is the object the rod device rotates; Start replaces it with
		/// FishRodManger.BleController when that component exists.
		/// </summary>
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
			// The last controller to run Start becomes the shared instance.
			instance = this;
			Application.targetFrameRate = 75;

			// Both managers are looked up only on this GameObject. With neither present, every
			// input method does nothing.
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
			// Restarts the "swing" state on the rod, reel and hand animators and plays the swing
			// sound. Without a FishRodManger nothing happens.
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
		/// <summary>
		/// Time of the last direction input while fishing. FishReelAnimatorStop stops the reel and
		/// hand animators only after more than 1 second has passed since then, for example ReelTime
		/// 10.0 and Time.time 11.2.
		/// </summary>
		private float ReelTime;
		/// <summary>
		/// Two keys
		/// </summary>
		public	virtual void Key2(){
			if (mFishRodManger != null) 
			{
				// Tutorial mode takes Key2 before any state handling.
				if (mFishRodManger.Tutorial) 
				{
					mFishRodManger.TutorialKey2();
				} 
				else 
				{
					switch (mFishRodManger.GameSenceState) 
					{
					// Closes the record-finished panel and returns to Fishing. Every other state
					// passes Key2 to GameUIKey2(true).
					case (int)GameFishState.FishRecordFinish:
						QuestManger.Instance.SetQuestFinishPane (false);
						mFishRodManger.SetGameSenceState ((int)GameFishState.Fishing);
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
				// Priority order: the fishing settings UI first, then the tutorial while paused,
				// then the current game state.
				if (mFishRodManger.FishingSetting) {
					Debug.Log ("BleControllerBase Key1 FishingSetting");
					mFishRodManger.GameUIKey1 ();
				} 
				else if (mFishRodManger.Tutorial && Global.Pause) 
				{
					mFishRodManger.TutorialKey1 ();
				} else {


					Debug.Log (" 1 GameSenceState" + mFishRodManger.GameSenceState + "  ");

					// States not listed in this switch make Key1 do nothing.
					switch (mFishRodManger.GameSenceState) {
					case (int)GameFishState.Quest:
						Debug.Log (" 1 GameFishState.Quest:!!!   ");
						QuestManger.Instance.SetQuestPanel (false);
						mFishRodManger.SetGameSenceState ((int)GameFishState.Fishing);
						break;
					// Starts a cast: hides the other tips, shows the casting hint, clears the
					// swing average and enters Wait, where FishSwing waits for a swing.
					case (int)GameFishState.Fishing:
						if (GameUIWord.Instance != null) {
							GameUIWord.Instance.SetTipWordvisible (false, (int)tipWord.FishWay);
							GameUIWord.Instance.SetTipWordvisible (false, (int)tipWord.LineBroken);
							GameUIWord.Instance.SetTipWordvisible (false, (int)tipWord.ReelToUpLine);
							GameUIWord.Instance.SetTipWord (true, (int)tipWord.CastWay);
						}
						CastingValue = 0;
						mFishRodManger.SetGameSenceState ((int)GameFishState.Wait);

						break;
					// Leaves the result screen for Fishing. If the quest record check passes, it
					// moves on to FishRecordFinish with its panel and turns off the Key1 button
					// event. Any fish at FishPoint is removed in both cases.
					case (int)GameFishState.fishingResult:
						mFishRodManger.WinFishPoint (false);
						GameFishResult.Instance.SetFishResultMenu (false);
						mFishRodManger.SetGameSenceState ((int)GameFishState.Fishing);

						if (QuestManger.Instance != null && ReadData.Instance.CheckFishGameRecord ()) {
							BleShootingPlugin.SetKey1ButtonEvent (false);
							mFishRodManger.SetGameSenceState ((int)GameFishState.FishRecordFinish);
							mFishRodManger.GameSenceState = (int)GameFishState.FishRecordFinish;
							QuestManger.Instance.SetQuestFinishPane (true);
						}
						if (FishPoint.Instance != null) {
							FishPoint.Instance.DestroyFish ();
						}
						break;
					// Unless the last checkpoint has been reached, the next checkpoint is
					// unlocked. At the last checkpoint the MainMenu scene loads, except in the
					// Ocean scene, where the state simply stays Fishing.
					case (int)GameFishState.FishRecordFinish:
						QuestManger.Instance.SetQuestFinishPane (false);
						mFishRodManger.SetGameSenceState ((int)GameFishState.Fishing);
						if (Global.checkPoint != (int)Global.QuestMode.LastCheckPoint) 
						{
							QuestManger.Instance.NextUnlockedKey1 ();
						} 
						else 
						{
							if (Global.gameSence == (int)GameSence.Ocean) 
							{
								return;
							}
							UnityEngine.SceneManagement.SceneManager.LoadScene ("MainMenu");
						}
						break;
					case (int)GameFishState.FishRodLevel:
						QuestManger.Instance.SetFishRodLevel (false);
						mFishRodManger.SetGameSenceState ((int)GameFishState.Fishing);
						break;
					case (int)GameFishState.UpdateEqu:
						QuestManger.Instance.SetUpdateEqu (false);
						// When GetFishGameComplete returns 0, the quest panel opens and the state
						// becomes Quest; otherwise play returns to Fishing.
						if (ReadData.Instance.GetFishGameComplete () == 0) {
							QuestManger.Instance.SetQuestPanel (true);
							mFishRodManger.SetGameSenceState ((int)GameFishState.Quest);
						} else {
							mFishRodManger.SetGameSenceState ((int)GameFishState.Fishing);
						}
						break;
					// Most tutorial steps advance through SetFiveSecond. Step 11 instead hides the
					// tutorial result and the fish, sets step 11b directly and refreshes the
					// words.
					case (int)GameFishState.TutorialAWelcome:
						mFishRodManger.SetFiveSecond ();
						break;
					case (int)GameFishState.TutorialStep1:
						mFishRodManger.SetFiveSecond ();
						break;
					case (int)GameFishState.TutorialStep2Ripples:
						mFishRodManger.SetFiveSecond ();
						break;
					case (int)GameFishState.TutorialStep2Ripples_2:
						mFishRodManger.SetFiveSecond ();
						break;
					case (int)GameFishState.TutorialStep3:
						mFishRodManger.SetFiveSecond ();
						break;
					case (int)GameFishState.TutorialStep4:
						mFishRodManger.SetFiveSecond ();
						break;
					case (int)GameFishState.TutorialStep10:
						mFishRodManger.SetFiveSecond ();
						break;
					case (int)GameFishState.TutorialStep11:
						GameFishResult.Instance.SetFishResultTutorial (false);
						GameFishResult.Instance.SetFishVisible (false);
						mFishRodManger.GameSenceState = (int)GameFishState.TutorialStep11b;
						mFishRodManger.SetWordCase ();
						break;
					case (int)GameFishState.TutorialStep11b:
						mFishRodManger.SetFiveSecond ();
						break;
					case (int)GameFishState.TutorialStep11c:
						mFishRodManger.SetFiveSecond ();
						break;
					case (int)GameFishState.TutorialStep11d:
						mFishRodManger.SetFiveSecond ();
						break;
					case (int)GameFishState.TutorialStep12:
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
			// In Wait, a swing counts only while the Key1 button event is set. It records the
			// strength, enters WaitFishing and plays the swing.
			if (mFishRodManger.GameSenceState == (int)GameFishState.Wait) {
				if (BleShootingPlugin.GetKey1ButtonEvent ()) {
					// The first sample is taken as it is; later samples are averaged with the
					// running value using integer math, so 30 then 50 gives (30+50)/2 = 40. A
					// running value of 0 is treated as no sample.
					if (CastingValue == 0) {
						CastingValue = BleShootingPlugin.SwingValue;
					} else {
						CastingValue = (CastingValue + BleShootingPlugin.SwingValue) / 2;

					}
					mFishRodManger.GameSenceState = (int)GameFishState.WaitFishing;
					Swing ();
					if (GameUIWord.Instance != null) {
						GameUIWord.Instance.SetTipWord (false, (int)tipWord.CastWay);
					}
				}
			} else if (mFishRodManger.GameSenceState == (int)GameFishState.WaitFishing) {
				if (CastingValue == 0) {
					CastingValue = BleShootingPlugin.SwingValue;
				} else {
					CastingValue = (CastingValue + BleShootingPlugin.SwingValue) / 2;
				}

				// While waiting for the cast to land, each further swing refines the average and
				// passes it on.
				mFishRodManger.SetCastingValue (CastingValue);
			} else if (mFishRodManger.GameSenceState == (int)GameFishState.WaitFishingHook) {
				// Later swings either set the hook or trigger the pull-now action, depending on
				// the state.
				mFishRodManger.GoFishingPull ();
			} else if (mFishRodManger.GameSenceState == (int)GameFishState.WaitFishPullNow) 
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
				// A paused tutorial steers the tutorial arrow. Otherwise the direction goes to the
				// game and, while fishing, updates ReelTime.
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
				
				// In menus, 1 moves up and any other value moves down.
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
