/*
 * Runs the tension fight once TensionManager has reset it with SetTesionInital and enabled it.
 * Update drains tension, sorts it into bands, drives the rod bend and the meter, and ends the
 * fight by disabling itself and calling back into TensionManager. Reel input arrives through
 * GetUpDownLine, whose step sizes come from six-entry tables indexed by MaxTimeIndex, which
 * ChangeMax cycles.
 */
using UnityEngine;
using VRFishingGameKit.Tesion;
using VRFishingGameKit.FishLine;
using VRFishingGameKit.FishRod;

public class TessionUI : MonoBehaviour {

	float TesionValue ;
	float speed ;
	[HideInInspector] public TensionManager mTensionManager;
	public static TessionUI Instance;
	int boold ;
	bool booldActive;
	[SerializeField]
	public float MaxSpeed = 0.12f ;
	float LengthRange = 1.0f ;
	float LineLength ;
	int	  MaxTimeIndex;
	int   DirectionIndex;
	int	  FishTier;
	int   rarity;
	/// <summary>
	/// Band marker: 1 after the low band, 2 after the high band, 3 on entering the middle band, 4
	/// after ChangeMax has run; a 3 forces ChangeMax on the next frame.
	/// </summary>
	int   FishTessionRefaction ;
	float currentTime;
	bool  FishEnd;
	float ReelLineTime ;
	/// <summary>
	/// Extra drain per frame, set to 0.04 by PullNowAction; reeling, or tension between 0 and 0.4,
	/// clears it.
	/// </summary>
	float PullNowValue ;
	/// <summary>
	/// Counts frames spent at a limit: more than 40 at full tension break the line, and more than
	/// 20 at zero let the fish go.
	/// </summary>
	int   OverTime ;
	bool  EnableScript ;
	int Pulltips;
	bool tutorial ;
	int BendAnimatorTag ; // 0  in  1  mid 2 over
	/// <summary>
	/// The tables share MaxTimeIndex: MaxTimeValue offsets reeling down, TimeValue or
	/// TimeValueRarity3 offsets reeling up, and speedValue or speedRarity3 give the seconds between
	/// index changes.
	/// </summary>
	float[]  MinTimeValue = new float[6]{0.05f,0.037f,0.045f,0.032f,0.052f,0.041f} ;
	float[]  MaxTimeValue = new float[6]{0.012f,0.005f,0.011f,0.0151f,0.02f,0.007f} ;
	float[] TimeValue = new float[6]{0.06f,0.002f,0.0421f,0.01f,0.056f,0.007f};
	float[] TimeValueRarity3 = new float[6]{0.065f,0.001f,0.061f,0.001f,0.069f,0.001f} ;
	float[] speedValue = new float[6]{2.0f,5.0f,2.5f,4.0f,3.5f,3.0f};
	float[] speedRarity3 = new float[6]{2.0f,3.5f,3.0f,1.5f,2.0f,3.0f};
	float TotalTesion;
	void Awake()
	{
		Instance = this;
	}
	// Use this for initialization
	void Start () {
	
	}
	public void SetTesion(TensionManager mTM)
	{
		FishEnd = false;
		mTensionManager = mTM;
		TesionValue = GameTensionMeter.Instance.GetFillAmount ();
		Debug.Log ("    !!!!!SetTesion FishEnd:"+FishEnd);
	}
	public void SetTesionValue(float Value)
	{
		TesionValue = Value;
	}
	public float GetTessionValue()
	{
		return TesionValue;
	}
	public void SetFishEnd(bool temp)
	{
	}

	public void SetTesionInital()
	{
		boold = 1000;
		Pulltips = 0;
		DirectionIndex = 0;
		SplineWalker.Instance.SetProgress (0.3f);
		SplineWalker.Instance.SetSpeed (1.0f);
		booldActive = true;
		FishTier = ReadData.Instance.GetFishLevel ();
		rarity = ReadData.Instance.GetFishRairty();
		PullNowValue = 0.0f;
		OverTime = 0;
		float RodTension = ReadFishRodData.Instance.GetFishRodData ( Global.FishRodNum).tesionbonus;
		float FishForce =ReadData.Instance.GetFishForce ();
		// Negative when the fish outweighs the rod, e.g. 0.5 - 0.7 = -0.2; the sign picks the
		// over-limit outcome and the direction the line is pulled.
		TotalTesion = RodTension - FishForce;
    
		FishTessionRefaction = 0;
		BendAnimatorTag = 1;
		if (FishTier == 1) {
			LengthRange = 0.8f;
		} 
		else if(FishTier == 2) {
			LengthRange = 0.7f;
		}
		else if(FishTier == 3) {
			LengthRange = 0.6f;
		}
		EnableScript = false;
		tutorial = false;
	}

	void changeMaxSpeed()
	{
		if (TesionValue < 0.8f) {
			MaxSpeed = 0.12f;
		}
		else if (TesionValue > 0.8f) {
			MaxSpeed = 20;
		}
	}

	// Update is called once per frame
	void Update () 
	{
		if (Global.Pause == true)
		{
			return;
		}
		TutorialLineDirection ();
		// The low and high bands reset currentTime every frame, so the interval can only run out
		// while tension stays in the middle band.
		if(rarity < 3)
		{
			if (FishTessionRefaction == 3 || Time.time - currentTime > speedValue [MaxTimeIndex]) 
			{
				ChangeMax ();
				currentTime = Time.time;
				FishTessionRefaction = 4;
			}
		}
		else
		{
			if (FishTessionRefaction == 3|| Time.time - currentTime > speedRarity3[MaxTimeIndex] ) 
			{
				ChangeMax ();
				currentTime = Time.time;
				FishTessionRefaction = 4;
			}
		}

		// At full tension a stronger fish ends the fight at once; otherwise tension is capped at
		// 1.015 and the line breaks after 40 frames, or in the tutorial it is simply clamped to 1.
		if (TesionValue >= 1.0f) 
		{
			SplineWalker.Instance.SetSpeed (0.0f);
			if (TotalTesion < 0.0f) 
			{
				FishPoint.Instance.CancelFishJumpInvoke ();
				FishEnd = true;
				enabled = false;
				GameTensionMeter.Instance.SetRedTesion (false);
				mTensionManager.TesionFishRodLevel ();
				return;
			} 
			else 
			{
				if (FishRodManger.Instance.GetTutorial () == false)
				{
					OverTime++;
					if (TesionValue > 1.015f) 
					{
						TesionValue = 1.015f;
					}
					if (OverTime > 40) 
					{
						FishEnd = true;
						enabled = false;
						GameTensionMeter.Instance.SetRedTesion (false);
						mTensionManager.TesionLineBroken ();
						return;
					}
				}
				else 
				{
					TesionValue = 1.0f;
				}
			}
		} 
		else if (TesionValue <= 0.0f) 
		{
			if (FishRodManger.Instance.GetTutorial () == false)
			{
				OverTime++;
				if (OverTime > 20) 
				{
					FishEnd = true;
					enabled = false;
					GameTensionMeter.Instance.SetRedTesion (false);
					mTensionManager.TesionFishWay ();
					return;
				}
			} 
			else 
			{
				TesionValue = 0.0f;
			}
		}
		else if (TesionValue > 0.8f) 
		{
			// Bend transitions fire only on band changes, with BendAnimatorTag holding the last
			// band: here 2 to 3; below, 1 to 0, 0 or 2 to 1, and 1 or 3 to 2.
			OverTime = 0;
			if (FishRodManger.Instance.GetTutorial () == false && FishLineManger.Length >= 8.0f) 
			{
				SplineWalker.Instance.SetSpeed (0.5f);
			}
			GameTensionMeter.Instance.SetRedTesion (true);
			FishTessionRefaction = 2;
			currentTime = Time.time;
			PullNowTips (true);
			if (BendAnimatorTag == 2) {
				Debug.Log ("BendAnimatorTag==2->3");
				FishRodManger.Instance.bendPlay (1, 3, 3); 
			}
			BendAnimatorTag = 3;

		} 
		else if (TesionValue < 0.8f)
		{
			if (FishRodManger.Instance.GetTutorial () == false && FishLineManger.Length >= 8.0f) 
			{
				SplineWalker.Instance.SetSpeed (1.0f);
			}
			GameTensionMeter.Instance.SetRedTesion (false);
			if (TesionValue < 0.2f) 
			{
				PullNowValue = 0.0f;
				FishTessionRefaction = 1;
				currentTime = Time.time;
				if (BendAnimatorTag == 1) {
					Debug.Log ("BendAnimatorTag==2>1");
					FishRodManger.Instance.bendPlay (0, 2, 2); 
				}
				BendAnimatorTag = 0;

			} 
			else if (TesionValue <= 0.4f) 
			{
				PullNowValue = 0.0f;
				OverTime = 0;
				if (BendAnimatorTag == 0) {
					Debug.Log ("BendAnimatorTag==0>1");
					FishRodManger.Instance.bendPlay (1, 1, 1);
				}
				if (BendAnimatorTag == 2) {
					Debug.Log ("BendAnimatorTag==2>1");
					FishRodManger.Instance.bendPlay (0, 2, 3); 
				} 
				BendAnimatorTag = 1;


			} 
			else
			{
				if(BendAnimatorTag == 1) {
					Debug.Log ("BendAnimatorTag==1>2");
					FishRodManger.Instance.bendPlay (1, 2, 2);
				}else if (BendAnimatorTag == 3){
					Debug.Log ("BendAnimatorTag==3>2");
					FishRodManger.Instance.bendPlay (0, 3, 4); 
				}
				BendAnimatorTag = 2;
				// Only the first frame of a stay in the middle band gets 3; ChangeMax then sets 4,
				// which holds until another band overwrites it.
				if (FishTessionRefaction != 4) {
					FishTessionRefaction = 3;
					OverTime = 0;
				}
			}
			PullNowTips (false);
		}
		FishPoint.Instance.FishJumpPlay (FishLineManger.Length);
		// With MaxSpeed 0.12 and a 0.02 s frame, this drains 0.12 * 0.02 * 1.1 = 0.00264, plus
		// PullNowValue.
		TesionValue -= (MaxSpeed * Time.deltaTime * 1.1f + PullNowValue);
		GameTensionMeter.Instance.SetFillAmount (TesionValue);
		// The too-far check below is armed only after the line has once been shorter than 30.
		if (FishLineManger.Length < 30.0f && EnableScript == false) {
			EnableScript = true;
		} else if (FishLineManger.Length < 8.0f) {
			SplineWalker.Instance.SetSpeed (0.0f);
		}

		if (SplineWalker.Instance.CheckDis () == 1 ) {
			FishLineManger.Length = 0.0f;
			FishPoint.Instance.CancelFishJumpInvoke ();
			enabled = false;
			GameTensionMeter.Instance.SetRedTesion (false);
			mTensionManager.SetFishing (false);
		} 
		else if (FishLineManger.Length >= FishLineManger.GameLength +15.0f && EnableScript == true) {
			FishPoint.Instance.CancelFishJumpInvoke ();
			FishEnd = true;
			enabled = false;
			GameTensionMeter.Instance.SetRedTesion (false);
			mTensionManager.TesionFishRodLevel();
		}
	}


	public void LengthWin()
	{
		enabled = false;

		mTensionManager.SetFishing (false);
	}

	public void FishingRebackDirection(int direction)
	{
		if (FishPoint.Instance.GetIsJumpInvoke () == false) 
		{
			SplineWalker.Instance.SetDirection (direction);
		}
	}

	/// <summary>
	/// The pull-now sound plays only for the first prompt of each fish, because only
	/// SetTesionInital resets Pulltips.
	/// </summary>
	void PullNowTips(bool visible)
	{
		bool playsound = false;
		if (visible == true) 
		{
			if (GameUIWord.Instance.GetTipsWordState((int)tipWord.PullNow)==true) 
			{
				return;
			}
			GameUIWord.Instance.SetTipWordvisible (false, (int)tipWord.ReelToUpLine);
			if (Pulltips == 0)
			{
				playsound = true;
				Pulltips = 1;
			}
		}
		GameTensionMeter.Instance.SetPullNow (visible,playsound);
	}

	/// <summary>
	/// Sets the 0.04 per-frame drain, pulls the line up for a stronger rod or down otherwise, and
	/// unlocks line pull during the tutorial.
	/// </summary>
	public void PullNowAction()
	{
		PullNowValue = 0.04f;
		if (TotalTesion >= 0.0f) 
		{
			SplineWalker.Instance.SetAddDistanceY (1.0f);
		} 
		else 
		{
			SplineWalker.Instance.SetAddDistanceY (-0.5f);
		}
		tutorial = true;
	}
	/// <summary>
	/// Moves tension 70% of the way to 0.65, e.g. 1.0 becomes 0.755. At or below 0.65 it cancels
	/// its pending Invoke, and reeling is blocked while that Invoke is pending.
	/// </summary>
	public void Dclear()
	{
		TesionValue = Mathf.Lerp(TesionValue,0.65f,0.7f);
		GameTensionMeter.Instance.SetFillAmount (TesionValue);
		GameTensionMeter.Instance.SetRedTesion (false);
		if (TesionValue <= 0.65f) 
		{
			CancelInvoke ("Dclear");
		}
	}
	public void ChangeMax()
	{
		Debug.Log ("@@@@  ChangeMax(");
		MaxTimeIndex++ ;
		if (MaxTimeIndex >= MaxTimeValue.Length) 
		{
			MaxTimeIndex = 0;
		}
	}

	/// <summary>
	/// Direction 1 lowers tension by mvalue minus MaxTimeValue, e.g. 0.072 - 0.05 = 0.022 at index
	/// 0. Any other direction raises it: by mvalue - TimeValue (0.012 at index 0), by 0.09 -
	/// TimeValueRarity3 for rarity 3 and up, or by mvalue - 0.04 in the tutorial.
	/// </summary>
	public void GetUpDownLine(int direction,float mvalue)
	{
		if (Global.Pause == true || IsInvoking ("Dclear"))
			return;
		PullNowValue = 0.0f;
		SoundPlay.Instance.PlayMainSound ("FishRod/Reel In");
		float temp = 	TesionLineFishTesion	() ;
		// A gap of more than half a second between reels sends direction 3; the first reel skips
		// this while ReelLineTime is still 0.
		if (ReelLineTime != 0.0f && Time.time - ReelLineTime > 0.5f) 
		{
			FishingRebackDirection (3);
		}
		ReelLineTime = Time.time;
		if (direction == 1) {
			TesionValue -= mvalue - temp;
		} 
		else 
		{
			if (FishRodManger.Instance.GetTutorial () == true) 
			{
				TesionValue += (mvalue - 0.04f);
				DirectionIndex++;
				Debug.Log ("in tutrial!!!!!!!!!!!!");
			}
			else
			{
				// A stronger fish above 0.8 takes the full step, and the method returns before the
				// clamp and the meter update.
				if (TotalTesion < 0.0f && TesionValue > 0.8) 
				{
					TesionValue += mvalue;
					return;
				}
				if (rarity < 3)
				{
					temp = TimeValue [MaxTimeIndex];
					TesionValue += (mvalue - temp);
				} 
				else 
				{
					temp = TimeValueRarity3 [MaxTimeIndex];
					TesionValue += (0.09f - temp);
				}
				DirectionIndex++;
			}

		}
		if (TesionValue < 0.0f) 
		{
			TesionValue = 0.0f;
		}
		GameTensionMeter.Instance.SetFillAmount (TesionValue);
		if (FishRodManger.Instance.GetTutorial () == true && tutorial == false) {
			return;
		}
		if (TesionValue > 0.8) {
			return;
		}

		// Every fifth upward reel at or below 0.8 pulls the line by an amount set by TotalTesion's
		// bracket, e.g. 0.65 gives 0.85 and -0.5 gives -0.85; below -0.8 nothing is set.
		if (DirectionIndex >= 5 && direction == 2) 
		{
			if (FishRodManger.Instance.GetTutorial () == true) 
			{
				SplineWalker.Instance.SetAddDistanceY (0.8f);
			}
			if (TotalTesion >= 0.0f) 
			{

				if (TotalTesion >= 0.8f) 
				{
					SplineWalker.Instance.SetAddDistanceY (0.9f);
				}
				else if (TotalTesion >= 0.6f) 
				{
					SplineWalker.Instance.SetAddDistanceY (0.85f);
				}
				else if (TotalTesion >= 0.3f) 
				{
					SplineWalker.Instance.SetAddDistanceY (0.8f);
				}
				else
				{
					SplineWalker.Instance.SetAddDistanceY (0.8f);
				}

				Debug.Log ("TotalTesion>=0:   "+TotalTesion);
			} 
			else 
			{
				if (TotalTesion >= -0.3f) 
				{
					SplineWalker.Instance.SetAddDistanceY (-0.8f);
				}
				else if (TotalTesion >= -0.6f) 
				{
					SplineWalker.Instance.SetAddDistanceY (-0.85f);
				}
				else if (TotalTesion >= -0.8f) 
				{
					SplineWalker.Instance.SetAddDistanceY (-0.9f);
				}
			}
			if (DirectionIndex >= 5)
				DirectionIndex = 0;
		}
	}

	float TesionLineFishTesion()
	{
		return MaxTimeValue[MaxTimeIndex] ;
	}

	public void TutorialLineDirection()
	{
		if (FishRodManger.Instance.GetTutorial () == true) 
		{
			SplineWalker.Instance.TutorialLineDirection();
		}
	}
}
