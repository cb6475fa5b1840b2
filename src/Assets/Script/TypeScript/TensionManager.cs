/*
 * Coordinates each fishing fight around TessionUI. At start-up it gathers tagged UI objects, links
 * TessionUI and leaves it disabled. SetFishing(true) enables TessionUI at tension 0.5 with the
 * line walker running, and TessionUI reports the end through SetFishing(false) for a catch, or
 * through TesionLineBroken, TesionFishWay and TesionFishRodLevel for losses. Losses share
 * FishAwayFun's teardown, a catch defers part of its cleanup by one second, and reel and
 * pause-menu input is forwarded to TessionUI and GameSettingManager.
 */
using UnityEngine;
using System.Collections;
using VRFishingGameKit.FishRod;
using VRFishingGameKit.Tesion;

namespace VRFishingGameKit.Tesion
{
	/*
	 * 將所有與張力條相關的設定集中管理，會監測現在遊戲狀態，是哪一局或發生哪些事件，
	 * 來控制釣魚中、遲緩、張力計游標的移動等，而實際上卷上捲下都是TessionUI在做
	 * TensionManager只是管理
	 */
	public class TensionManager:MonoBehaviour
	{
		[SerializeField] public float TesionValue;
		[SerializeField] public TesionFishing mTesionFishing;
		[SerializeField] public TessionUI mTessionUI;
		[HideInInspector] public GameObject[] UIWord;
		[HideInInspector] public Animation[] UIWordAnimation;
		/// <summary>
		/// True from TesionReelToUpLineUPTime until a catch or FishAwayFun; FishingLineDirection
		/// ignores reel input while it is false.
		/// </summary>
		[HideInInspector] public bool isFishing;
		[HideInInspector] public GameSettingManager mGameSettingManager;
		[HideInInspector] public bool WinReelReback = false;//張力計總魚贏的時候，繼續倒轉張力計到下一局
		[HideInInspector] private GameObject PauseMenu;
		FishRodManger mFishRodManger;
		GameUI mGameUI;
		FishResultUI mFishResultUI;
		void Start () {
			initalUITesion ();
		}

		void initalUITesion()
		{
			UIWord = new GameObject[6];
			UIWordAnimation = new Animation[5];
			// Objects are matched by name into fixed slots and hidden, except the pause menu,
			// which stays active and is given a link to this manager.
			GameObject[] TessionUI = GameObject.FindGameObjectsWithTag ("UI");
			foreach(GameObject item in TessionUI)
			{
				switch (item.name) {
				case "Tip_01":
					UIWord[0] = item;
					item.SetActive(false);
					Debug.Log (" !!!!!!!!!!  Tip_01: "+UIWord[0]);
					break;
				case "Tip_02":
					UIWord[1] = item;
					item.SetActive(false);
					break;
				case "Tip_03":
					UIWord[4] = item;
					item.SetActive(false);
					break;
				case "Fail_01":
					UIWord[2] = item;
					item.SetActive(false);
					break;
				case "Fail_02":
					UIWord[3] = item;
					item.SetActive(false);
					break;
				case "PauseMenu":
					UIWord[4] = item;
					mGameSettingManager = item.GetComponent<GameSettingManager>();
					mGameSettingManager.SetTensionManager(this);
					break;
				case "Fish Result Panel" :
					UIWord[5] = item;
					item.SetActive(false);
					break;
				}
			}
			// TessionUI's end-of-fight branches call back through this link, and TessionUI stays
			// disabled until SetFishing(true).
			mTessionUI.SetTesion (this);
			mTessionUI.enabled = false;
			if (Quittutorial.Instance != null) 
			{
				Quittutorial.Instance.SetTensionManager(this);
			}
		}

		public void SetFishRodManger(FishRodManger temp)
		{
			mFishRodManger = temp;
		}

		public void SetLocationFix()
		{
			mTesionFishing.SetLineLocationFix ();
		}

		/// <summary>
		/// TesionReelToUpLineUPTime enables TessionUI at 0.5, then SetTessionActive resets its
		/// per-fish state through SetTesionInital, so this order leaves TessionUI enabled with
		/// fresh values.
		/// </summary>
		public void SetFishing(bool temp)
		{
			if (temp == true) 
			{
				TesionReelToUpLine (true);
				TesionReelToUpLineUPTime ();
				SetTessionActive(true);
				Global.musicName = "music/Rio Games Rythm";
				Debug.Log ("#################   music/Rio Games Rythm ");
				if (Global.MusicClick == true) 
				{
					Global.MusicClick = true;
				}
				mFishRodManger.bendPlay (0, 1, 1);
			} 
			else 
			{
				// On a catch, the walker stops, the fish is marked won, the meter hides and
				// TessionUI is disabled; the rest of the reset runs in TessionOverinSetFishing one
				// second later.
				isFishing = temp;
				SoundPlay.Instance.PlayMainSound ("FishRod/Fish_Out");
				mTesionFishing.CancleWalker ();
				Debug.Log("張力計結束!!!!");
				mFishRodManger.WinFishPoint(true);
				mFishRodManger.SetisFishing(false);
				mFishRodManger.FishJumpPlay ();
				mFishRodManger.bendPlay (0, 6, -1);
				SetTessionActive(false);
				Invoke("TessionOverinSetFishing",1.0f);
				if (BubbleManager.Instance != null) 
				{
					BubbleManager.Instance.SetBubbleVisible (true);
				}
			}
		}
		/// <summary>
		/// Delayed catch cleanup: reports the result, destroys the fish, switches musicName to the
		/// Bossa Brazilian track and returns the rod, follow script and line to rest.
		/// </summary>
		void TessionOverinSetFishing()
		{
			mFishRodManger.SetFishingResult(true);
			FishPoint.Instance.DestroyFish ();
			Debug.Log ("#################  music/Bossa Brazilian ");
			Global.musicName = "music/Bossa Brazilian";
			if (Global.MusicClick == true)
				Global.MusicClick = true;
			WinReelReback = false;
			mFishRodManger.OverTesionFishing ();
			mFishRodManger.SetisFishingBack(true);
			FallowSmoothFish.Instance.enabled = false;
			FallowSmoothFish.Instance.SetFishRodRotation ();
			mTesionFishing.SetLineLocationOrign ();
			FishEngine.Instance.SetFishRodBoneZero ();
			if (BubbleManager.Instance != null) 
			{
				BubbleManager.Instance.SetBubbleVisible (true);
			}
		}

		public void TesionReelToUpLineUPTime()
		{
			mTesionFishing.SetWalker ();
			mTessionUI.enabled = true;
			mTessionUI.SetTesionValue (0.5f);
			WinReelReback = false;
			SplineWalker.Instance.SetSplineWalkerInital ();
			isFishing = true;
		}

		public void GetProgressCheck()
		{
		}

		private void SetTesionValue(float temp)
		{
			TesionValue = temp;
			GameTensionMeter.Instance.SetFillAmount (temp);
		}

		/// <summary>
		/// Activating sets both this value and the meter to 0.5 before TessionUI resets;
		/// deactivating disables TessionUI and hides both waves.
		/// </summary>
		public void SetTessionActive(bool isActive)
		{
			if (isActive==true) 
			{
				SetTesionValue (0.5f);
				mTessionUI.SetTesionInital();
				Debug.Log ("!!!!!!!!!!!!!!!!!!!");
				GameTensionMeter.Instance.SetTesion(true);
			}
			else
			{
				GameTensionMeter.Instance.SetTesion(false);
				mTessionUI.enabled = false;
				WavePoint.Instance.SetWave1(false);
				WavePoint.Instance.SetWave2(false);
			}
		}

		public void TesionGotBait(bool visible)
		{
			GameUIWord.Instance.SetTipWord (visible, (int)tipWord.GotBait);
			if (visible == true) 
			{
				SoundPlay.Instance.PlayMainSound ("UI/hooked");
			}
		}

		public void TesionReelToUpLine(bool visible)
		{
			if (visible == true) 
			{
				Debug.Log ("   visible TesionReelToUpLine:   "+visible);
				GameUIWord.Instance.TipWordClose ();
				GameUIWord.Instance.SetTipWordvisibleCancel (false, (int)tipWord.GotBait);
			}
			Debug.Log ("TesionReelToUpLine:   "+visible);
			GameUIWord.Instance.SetTipWord (visible, (int)tipWord.ReelToUpLine);
		}

		/// <summary>
		/// The line-broken and fish-away losses differ only in sound and tip; both reset through
		/// FishAwayFun and restore fishing 0.8 seconds later through SetWaitWord.
		/// </summary>
		public void TesionLineBroken()
		{
			Debug.Log("TesionFishWay!!!!");
			mTesionFishing.SetLineLocationOrign ();
			SoundPlay.Instance.PlayMainSound ("UI/Fail_01");
			FishAwayFun ();
			GameUIWord.Instance.SetTipWord (true, (int)tipWord.LineBroken);
			Invoke("SetWaitWord",0.8f);
		}

		public void TesionFishWay()
		{
			Debug.Log("TesionFishWay!!!!");
			mTesionFishing.SetLineLocationOrign ();
			SoundPlay.Instance.PlayMainSound ("UI/Fail_02");
			FishAwayFun ();

			GameUIWord.Instance.SetTipWord (true, (int)tipWord.FishWay);
			Invoke("SetWaitWord",0.8f);
		}

		/// <summary>
		/// The rod-level loss raises the quest flag and sets the rod-level game state instead of
		/// scheduling SetWaitWord.
		/// </summary>
		public void TesionFishRodLevel()
		{
			QuestManger.Instance.SetFishRodLevel (true);
			FishAwayFun ();
			mFishRodManger.GameSenceState = (int)GameFishState.FishRodLevel;
		}

		public void TessionFishBySelf()
		{
			mTesionFishing.SetLineLocationOrign ();
			FishAwayFun ();
		}
		/// <summary>
		/// Shared teardown for every loss: disables TessionUI and the follow script, returns the
		/// line to its original anchor, clears the fishing flags, destroys the fish and relaxes the
		/// rod. A tutorial run moves to step 10, and musicName switches to the Bossa Brazilian
		/// track unless it already holds it.
		/// </summary>
		public void FishAwayFun()
		{
			Debug.Log ("FishAwayFun");
			mFishRodManger.WinFishPoint(true);
			mTessionUI.enabled = false;
			Debug.Log ("FishAwayFun"+mTessionUI.enabled);

			FallowSmoothFish.Instance.enabled = false;
			FallowSmoothFish.Instance.SetFishRodRotation ();
			mTesionFishing.SetLineLocationOrign ();
			mTesionFishing.CancleWalker ();
			isFishing = false;
			SetTessionActive (false);
			mFishRodManger.OverTesionFishing ();
			mFishRodManger.SetisFishingBack (false);
			mFishRodManger.SetisFishing(false);
			FishPoint.Instance.DestroyFish ();
			mFishRodManger.bendPlay (0, 6, -1);
			FishEngine.Instance.SetFishRodBoneZero ();
			if (mFishRodManger.Tutorial == true) 
			{
				mFishRodManger.GameSenceState = (int)GameFishState.TutorialStep10;
				mFishRodManger.SetWordCase ();
			}
			if (BubbleManager.Instance != null) 
			{
				BubbleManager.Instance.SetBubbleVisible (true);
			}

			if (Global.musicName.Contains("Bossa Brazilian") == false) 
			{
				Debug.Log ("#################  music/Bossa Brazilian ");
				Global.musicName = "music/Bossa Brazilian";
				if (Global.MusicClick == true)
					Global.MusicClick = true;
			}

		}

		public void SetWaitWord()
		{
			mFishRodManger.SetisFishing(true);
		}

		public void TesionVisible()
		{
		}

		IEnumerator UIWait()
		{
			Debug.Log("  UIWaitUIWait!! ");
			yield return new WaitForSeconds(3.0f);
		}

		public void GameUIKey2Visible()
		{
			Global.FishRodGsensorAction = false;
			mGameSettingManager.InitalGameSettingManager();
		}

		public void GameUIKey2Function()
		{
			mGameSettingManager.Key2();
		}

		public void GameUIKey1Visible()
		{
			mGameSettingManager.Key1Manager();
		}
		public void GameDirection(int direction)
		{
			mGameSettingManager.PauseSettingArrow(direction);
		}
		/// <summary>
		/// Reel input reaches TessionUI only during a fight, always with a step of 0.072, and it
		/// shows the second wave.
		/// </summary>
		public void FishingLineDirection(int direction)
		{
			if (isFishing == true) 
			{
				mTessionUI.GetUpDownLine(direction,0.072f);
				WavePoint.Instance.SetWave2Visible (true);
			}
		}

		/// <summary>
		/// Only choice 1 acts: it closes the fishing settings and sets Global.FishRodGsensorAction
		/// back to true.
		/// </summary>
		public void GameUIChose(int chose)
		{
			if (chose == 1) 
			{
				mFishRodManger.SetFishingSetting(false);
				Global.FishRodGsensorAction = true;
			}
		}
	}
}
