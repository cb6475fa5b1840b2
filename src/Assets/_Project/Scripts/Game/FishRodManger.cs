/*
 * Runs one fishing round. Start spawns the selected rod under the hand anchor matching
 * Global.FishHand, attaches the spawned bait as the line's end, and picks the opening
 * GameSenceState from quest progress or the Tutorial flag. A cast goes through CastingLine and
 * CastingEnd, after which HookTimeFun uses Invoke to fire StartGoFishing once HookedTime has
 * passed. StartGoFishing pulses vibration and schedules HookTimeFun again, so bites repeat until
 * CancelInvoke runs; GoFishingPull does that and then starts the GoFishing coroutine for the
 * fight. Device input reaches GameDeviceDirection, which routes it by FishingSetting,
 * GameSenceState and isFishing, while in tutorial mode SetFiveSecond and the SetWordCase overloads
 * chain tip texts on five-second timers through the same GameSenceState.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using RopePhysics;
using VRFishingGameKit.FishLine;
using UnityEngine.SceneManagement;
using VRFishingGameKit.Tesion;

namespace VRFishingGameKit.FishRod
{
    public class FishRodManger : MonoBehaviour
    {

        [SerializeField]
        public GameObject[] PointSet;

        [SerializeField]
        public GameObject BleController;

        /// <summary>
        /// Bone objects handed to FishRodBlend in Start, before any rod is spawned.
        /// </summary>
        [SerializeField]
        public GameObject[] FishBone;

        [SerializeField]
        public GameObject FishRod;

        [SerializeField]
        public GameObject Bait;

        /// <summary>
        /// Whenever a bait is created, it becomes this line manager's line end and the line manager
        /// is given a reference back to this manager.
        /// </summary>
        [SerializeField]
        public FishLine.FishLineManger mFishLineManger;

        /// <summary>
        /// Seconds from the bait landing to StartGoFishing. HookTimeFun overwrites the inspector
        /// value on every fresh cast: 3 in the tutorial, the bait's hook time otherwise, and 5 when
        /// a bubble was hooked outside the tutorial. Repeat bites keep the value already set.
        /// </summary>
        [SerializeField]
        public float HookedTime;

        /// <summary>
        /// Hand anchors found by name in ChoseFishRod; ChangeFishRod parents the new rod under one
        /// of them, so ChoseFishRod must have found both first.
        /// </summary>
        [HideInInspector]
        public GameObject FishRodLeftHand;

        [HideInInspector]
        public GameObject FishRodRightHand;

        /// <summary>
        /// Supplied through SetFishRod; bendPlay and the reel methods need SetFishRod to have run
        /// first.
        /// </summary>
        [HideInInspector]
        public Animator FishRodAnimator;

        [HideInInspector]
        public Animator FishReelAnimator;

        [HideInInspector]
        public Animator FishHandAnimator;

        [SerializeField]
        public GameObject Fish;

        /// <summary>
        /// Selects the tutorial flow: a fixed hook time, scripted tip texts, and no quest or
        /// upgrade screens.
        /// </summary>
        [SerializeField]
        public bool Tutorial;

        /// <summary>
        /// Found in Start on this same GameObject; most fight behaviour is delegated to it.
        /// </summary>
        [HideInInspector]
        public Tesion.TensionManager mTensionManager;

       [HideInInspector]
        public GameObject FishPointPosition;

        /// <summary>
        /// While true, CastingLine and CastingEnd return at once and GameDeviceDirection sends all
        /// input to the tension manager's GameDirection. The first GameUIKey2(true) sets it, and
        /// only SetFishingSetting clears it.
        /// </summary>
        [HideInInspector]
        public bool FishingSetting;

        /// <summary>
        /// Set by CastingLine and cleared through SetisFishing; StartGoFishing does nothing while
        /// it is false, which ends the bite loop once it has been cleared.
        /// </summary>
        [HideInInspector]
        public bool isFishing;

        [HideInInspector]
        public bool isFishingBack;

        /// <summary>
        /// Points at the most recently awakened instance.
        /// </summary>
        public static FishRodManger Instance;

        /// <summary>
        /// GameFishState values as int constants, for comparison with GameSenceState.
        /// </summary>
        public static class GameSence
        {
            public const int ThrowFishingRod = (int)GameFishState.Casting;
            public const int PullNow = (int)GameFishState.WaitFishPullNow;
            public const int LandCrapByHand = (int)GameFishState.WaitFishResult;
            public const int FishFight = (int)GameFishState.Game;
        }

        /// <summary>
        /// Current rod instance; ChangeFishRod destroys it before spawning the replacement.
        /// </summary>
        private GameObject FishRodTemp;

        /// <summary>
        /// Current bait instance; ChangeBait destroys and replaces it, and several methods toggle
        /// whether it is active.
        /// </summary>
        private GameObject BaitTemp;

        /// <summary>
        /// Holds a GameFishState value as an int. The start logic, the bite loop, the fight and the
        /// tutorial chain all overwrite it, and SetFiveSecond and SetWordCase() branch on it.
        /// </summary>
        public int GameSenceState;

        private float timeTemp;

        /// <summary>
        /// Bend level, 0 to 5, of the last clip bendPlay played. It is read only to pick the return
        /// clip when straightening, and ChoseFishRod and SetFishRod reset it to 0.
        /// </summary>
        private int bend;

        /// <summary>
        /// False for the first HookTimeFun call after a cast, which then chooses a new hook time
        /// and state. StartGoFishing sets it true, so the repeat calls keep the same HookedTime.
        /// </summary>
        private bool FishHookTime;

        /// <summary>
        /// Stored by SetCastingValue; here it is only logged in CastingLine and read back by
        /// GetCastingValue.
        /// </summary>
        private int castingValue;

        /// <summary>
        /// When set outside the tutorial, the next hook delay becomes 5 seconds. StartGoFishing
        /// clears it, so it affects only the first bite after a cast.
        /// </summary>
        private bool BubbleHook;

        private float GoFishingTime;

        private int wordState;

        void Awake()
        {
            Instance = this;
        }
       


        // Use this for initialization
        void Start()
        {
			// Set before the MusicClick setter below, so that the restarted loop plays this track.
			Global.musicName = "music/Bossa Brazilian";
			SoundPlay.Instance.MainSoundLoopVol (0.35f);
			// Writing true back through the MusicClick setter saves the preference and restarts
			// the loop with the new musicName; with music off, nothing plays.
			if (Global.MusicClick) {
				Global.MusicClick = true;
			}
			Global.FishRodGsensorAction = true;
            // The TensionManager must sit on this same GameObject; it is then handed this manager
            // so the two can call each other.
            mTensionManager = this.gameObject.GetComponent<Tesion.TensionManager>();

            if (mTensionManager == null)
            {
                Debug.Log("tesionManager is not found!!!!!");
            }
            mTensionManager.SetFishRodManger(this);
            FishRodBlend.SetFishBone(FishBone);
            // CheckFishRod adds a BleDeviceControl at runtime, ChoseFishRod spawns the rod and
            // bait, and CheckPlayerPrefab runs last to set the opening GameSenceState.
            CheckFishRod(); //ConnctBLE
            ChoseFishRod();
            CheckPlayerPrefab(); //Quest
        }

        //checkFishRodConnct
        void CheckFishRod()
        {

            this.gameObject.AddComponent<BleDeviceControl>();
          
        }


        /// <summary>
        /// Chooses the opening state once per scene load: the tutorial welcome, an equipment
        /// upgrade screen, the quest panel, or plain fishing.
        /// </summary>
        void CheckPlayerPrefab()
        {
            ReadData.Instance.GetEqu();
            if (Tutorial == false)
            {
                BleShootingPlugin.SetKey1ButtonEvent(false);
                Debug.Log("checkPoint: " + Global.checkPoint);
                // Checkpoints 3 and 5 show the upgrade screen once per scene and checkpoint. The
                // key joins both ints as text, so gameSence 2 with checkPoint 3 gives
                // "UpdatePoint_23". Once the key is written, later loads take the quest-or-fishing
                // branch.
                if (Global.checkPoint == 3 || Global.checkPoint == 5)
                {
                    if (!PlayerPrefs.HasKey("UpdatePoint_" + Global.gameSence + Global.checkPoint))
                    {
                        QuestManger.Instance.SetUpdateEqu(true);
                        GameSenceState = (int)GameFishState.UpdateEqu;
                        PlayerPrefs.SetInt("UpdatePoint_" + Global.gameSence + Global.checkPoint,1);
                    }
                    else
                    {
                        // A result of 0 from GetFishGameComplete opens the quest panel; any other
                        // value goes straight to fishing.
                        if (ReadData.Instance.GetFishGameComplete() == 0)
                        {
                            QuestManger.Instance.SetQuestPanel(true);
                            GameSenceState = (int)GameFishState.Quest;
                        }
                        else
                        {
                            GameSenceState = (int)GameFishState.Fishing;
                        }
                    }
                }
                else
                {
                    if (ReadData.Instance.GetFishGameComplete() == 0)
                    {
                        QuestManger.Instance.SetQuestPanel(true);
                        GameSenceState = (int)GameFishState.Quest;
                    }
                    else
                    {
                        GameSenceState = (int)GameFishState.Fishing;
                    }
                }
            }
            else
            {
                // The welcome tip starts the five-second chain driven by SetFiveSecond.
                GameSenceState = (int)GameFishState.TutorialAWelcome;
                SetWordCase();

            }
        }


        //Set Fish Rod Position
        void ChoseFishRod()
        {
            // Every object tagged FishRod is checked, but only the two anchor names matter. Both
            // hand fields are recorded whatever the hand setting, and a rod is spawned only under
            // the anchor matching Global.FishHand (1 left, 2 right).
            GameObject[] findTemp = GameObject.FindGameObjectsWithTag("FishRod");
            GameObject FishRodTempNode;
            foreach (GameObject temp in findTemp)
            {
                switch (temp.name)
                {
                    case ("Right Hand_Point"):

                        FishRodRightHand = temp;
                        if (Global.FishHand == (int)Global.ReelMode.RightHand)
                        {
                            FishRodTempNode = ReadFishRodData.Instance.CreatFishRodGameObject(Global.FishRodNum);
                            FishRodTempNode.transform.parent = FishRodRightHand.transform;
                            FishRodTempNode.transform.localPosition = new Vector3(0, 0, 0);
                            // Seats the rod at the anchor origin, tilted 15 degrees about local X;
                            // ChangeFishRod uses the same pose.
                            FishRodTempNode.transform.localRotation = Quaternion.Euler(15, 0, 0);
                            FishRodTemp = FishRodTempNode;
                        }
                        break;

                    case ("Left Hand_Point"):
                        FishRodLeftHand = temp;
                        if (Global.FishHand == (int)Global.ReelMode.LeftHand)
                        {
                            FishRodTempNode = ReadFishRodData.Instance.CreatFishRodGameObject(Global.FishRodNum);
                            FishRodTempNode.transform.parent = FishRodLeftHand.transform;
                            FishRodTempNode.transform.localPosition = new Vector3(0, 0, 0);
                            FishRodTempNode.transform.localRotation = Quaternion.Euler(15, 0, 0);
                            FishRodTemp = FishRodTempNode;
                        }
                        break;
                }
            }

            findTemp = GameObject.FindGameObjectsWithTag("Buy");

            // The bait uses the saved bait index and is then wired to the line manager exactly as
            // ChangeBait does.
            GameObject BaitTempNode = ReadBaitData.Instance.CreatBaitGameObject(Global.BaitSwitchNum);
            BaitTempNode.transform.localPosition = new Vector3(0, 0, 0);
            mFishLineManger.FishLineTheEnd(BaitTempNode.transform);
            mFishLineManger.SetmFishRodManger(this);
            BaitTemp = BaitTempNode;
           
            bend = 0;
        }

        public GameObject GetBaitTemp()
        {
            return BaitTemp;
        }

        public GameObject GetFishManagerGameObject()
        { 
                return this.gameObject;
          
        }

        //FishRod Animator
        public void SetFishRod(Animator FishRod,Animator FishReel,Animator FishHand)
        {
            // The rod, reel and hand animators arrive together. bend returns to 0 so that a later
            // straighten call does not play a return clip meant for an earlier rod.
            this.FishRodAnimator = FishRod;
            FishReelAnimator = FishReel;
            FishHandAnimator = FishHand;
            Debug.Log("!!!!!!!!!!!   FishRod" + this.FishRodAnimator + "   " + FishReelAnimator);
            bend = 0;
        }

        public void FishReelAnimatorStop()
        {
            FishReelAnimator.StopPlayback();
            FishHandAnimator.StopPlayback();
        }

        /// <summary>
        /// Direction 2 plays "reel in" on the hand and reel and stops the background sound; every
        /// other value plays "reel out".
        /// </summary>
        public void FishReelAnimatorPlay(int tempDirection)
        {
            if (tempDirection == 2)
            {
                // Only the hand animator's layer 0 state is checked, so repeated calls in the same
                // direction do not restart the clips; the reel animator is switched along with it.
                if (FishHandAnimator.GetCurrentAnimatorStateInfo(0).IsName("reel in") == false)
                {
                    SoundPlay.Instance.BKSoundStop();
                    FishHandAnimator.StopPlayback();
                    FishHandAnimator.Play("reel in");
                    FishReelAnimator.StopPlayback();
                    FishReelAnimator.Play("reel in");
                }
            }
            else
            {
                if (FishHandAnimator.GetCurrentAnimatorStateInfo(0).IsName("reel out") == false)
                {
                    FishHandAnimator.StopPlayback();
                    FishHandAnimator.Play("reel out");
                    FishReelAnimator.StopPlayback();
                    FishReelAnimator.Play("reel out");
                }
            }
            
        }

        /// <summary>
        /// Steps the rod bend one level. bendTag is the level the caller reports, not the stored
        /// bend; type 0 steps down and any other type steps up. For example, bendTag 2 with type 1
        /// plays "bend3" and stores 3, while type 0 plays "bend2 back" and stores 1. bendTarget 6
        /// instead straightens from the stored bend.
        /// </summary>
        public void bendPlay(int type, int bendTarget, int bendTag)
        {
            // Straightening picks the return clip from the stored bend, not from bendTag; a stored
            // 0 plays nothing but still returns early.
            if (bendTarget == 6)
            {
                if (bend == 1)
                {
                    FishRodAnimator.StopPlayback();
                    // Every step and return clip except level 0's plays at speed 1.1.
                    FishRodAnimator.speed = 1.1f;
                    FishRodAnimator.Play("bend1 back");
                }
                else if (bend == 2)
                {
                    FishRodAnimator.StopPlayback();
                    FishRodAnimator.speed = 1.1f;
                    FishRodAnimator.Play("bendReback");
                }
                else if (bend == 3)
                {
                    FishRodAnimator.StopPlayback();
                    FishRodAnimator.speed = 1.1f;
                    FishRodAnimator.Play("bend3Reback");
                }
                else if (bend == 4)
                {
                    FishRodAnimator.StopPlayback();
                    FishRodAnimator.speed = 1.1f;
                    FishRodAnimator.Play("bend4Reback");
                }
                else if (bend == 5)
                {
                    FishRodAnimator.StopPlayback();
                    FishRodAnimator.speed = 1.1f;
                    FishRodAnimator.Play("bend5Reback");
                }
                bend = 0;
                return;
            }
            Debug.Log("bend:" + bend);
            switch (bendTag)
            {
                // Level 0 ignores type and always bends to 1, keeping whatever animator speed the
                // previous clip set.
                case 0:

                    FishRodAnimator.StopPlayback();
                    FishRodAnimator.Play("bend1");
                    bend = 1;
                    break;

                case 1:

                    if (type == 0)
                    {
                        FishRodAnimator.speed = 1.1f;
                        FishRodAnimator.Play("bend1 back");
                        bend = 0;
                    }
                    else
                    {
                        Debug.Log("Animation bend2 ");
						FishRodAnimator.speed = 1.1f;
                        FishRodAnimator.Play("bend2");
                        bend = 2;

                    }
                    break;

                case 2:

                    if (type == 0)
                    {
                        Debug.Log("Animation bend2 back ");
                        FishRodAnimator.StopPlayback();
                        FishRodAnimator.speed = 1.1f;
                        FishRodAnimator.Play("bend2 back");
                        bend = 1;
                    }
                    else
                    {
                        Debug.Log("Animation bend3 ");

                        FishRodAnimator.StopPlayback();
                        FishRodAnimator.speed = 1.1f;
                        FishRodAnimator.Play("bend3");
                        bend = 3;
                    }
                    break;

                case 3:

                    if (type == 0)
                    {
                        Debug.Log("Animation bend3 back ");

                        FishRodAnimator.StopPlayback();
                        FishRodAnimator.speed = 1.1f;
                        FishRodAnimator.Play("bend3 back");
                        bend = 2;
                    }
                    else
                    {
                        Debug.Log("Animation bend4");

                        FishRodAnimator.StopPlayback();
						FishRodAnimator.speed = 1.1f;
                        FishRodAnimator.Play("bend4");
                        bend = 4;

                    }
                
                    break;

                case 4:
                    if (type == 0)
                    {
                        Debug.Log("Animation bend4 back");
                       
                        FishRodAnimator.StopPlayback();
                        FishRodAnimator.speed = 1.1f;
                        FishRodAnimator.Play("bend4 back");
                        bend = 3;
                    }
                    else
                    {
                        Debug.Log("Animation bend5");
                         
                        FishRodAnimator.StopPlayback();
                        FishRodAnimator.speed = 1.1f;
                        FishRodAnimator.Play("bend5");
                        bend = 5;

                    }
       
                    break;

                // Level 5 ignores type and always steps back to 4, so 5 is the highest level.
                case 5:
                    Debug.Log("Animation bend5 back");

                   FishRodAnimator.StopPlayback();
				   FishRodAnimator.speed = 1.1f;
                   FishRodAnimator.Play("bend5 back");
                   bend = 4;

                    break;

            }
            

        }

        //To Fish Rod
        public void ChangeFishRod()
        {
            // Resetting first cancels pending timers and vibration and calls TessionFishBySelf
            // before the rod is swapped.
            initalFishRodManager();
            // The line's first point is moved under the line manager before Destroy, which also
            // removes children, so it survives even if it sat under the old rod.
            mFishLineManger.LineTheFirst.transform.parent = mFishLineManger.transform;
            Destroy(FishRodTemp);
            GameObject FishRodTempNode;
            // Any hand value other than RightHand puts the rod in the left anchor, whereas
            // ChoseFishRod spawns a rod only for the two ReelMode values.
            if (Global.FishHand == (int)Global.ReelMode.RightHand)
            {
                FishRodTempNode = ReadFishRodData.Instance.CreatFishRodGameObject(Global.FishRodNum);
                FishRodTempNode.transform.parent = FishRodRightHand.transform;
            }
            else
            {
                FishRodTempNode = ReadFishRodData.Instance.CreatFishRodGameObject(Global.FishRodNum);
                FishRodTempNode.transform.parent = FishRodLeftHand.transform;
                
            }

            FishRodTempNode.transform.localPosition = new Vector3(0, 0, 0);
            FishRodTempNode.transform.localRotation = Quaternion.Euler(15, 0, 0);
            FishRodTemp = FishRodTempNode;
            // Removes the fish from the previous round when a FishPoint exists.
            if (FishPoint.Instance != null)
            {
                FishPoint.Instance.DestroyFish();
            }
            
        }

        //To Bait
        public void ChangeBait()
        {
            // Same bait setup as ChoseFishRod after destroying the current bait; the reset runs
            // last.
            Destroy(BaitTemp);
            GameObject BaitTempNode = ReadBaitData.Instance.CreatBaitGameObject(Global.BaitSwitchNum);
            BaitTempNode.transform.localPosition = new Vector3(0, 0, 0);
            mFishLineManger.FishLineTheEnd(BaitTempNode.transform);
            mFishLineManger.SetmFishRodManger(this);
            BaitTemp = BaitTempNode;
            initalFishRodManager();
        }

        //InitalTesionMangaer FishRodManager
        public void initalFishRodManager()
        {
            // CancelInvoke with no name cancels every pending Invoke on this component, including
            // the bite loop, vibration pulses and any tutorial tip timer.
            VibratesClose();
            CancelInvoke();
            GameUIWord.Instance.SetTipWordvisible(false,(int)tipWord.PullNow);
            mTensionManager.TessionFishBySelf();
           
        }

        public void SetCastingValue(int casting)
        {
            castingValue = casting;
          
        }

        public int GetCastingValue()
        {
            return castingValue;
        }


        //SetFishinLineToFishLineManger and LineupTarget
        public void CastingLine(GameObject LineUpPoint)
        {
            // Ignored while setting mode is on. Otherwise marks fishing as started, disables the
            // spline walker and uses rope damping 0.5 while the line is sent toward LineUpPoint.
            if (FishingSetting)
            {
                return;
            }
            isFishing = true;
            SplineWalker.Instance.SetEnableScript(false);
            RopePhysicsBehaviour.Instance.SetDamping(0.5f);
            Debug.Log(" Finally  CastingValue: " + castingValue);
			mFishLineManger.FishLineCastingLineUp(LineUpPoint);
        }

        public void CastingEnd()
        {
            if (FishingSetting)
            {
                return;
            }
            // Once the bait lands, the rope gets zero damping, 50 iterations and no rotation, the
            // reverse of what OverTesionFishing restores. bendPlay(0,0,0) leaves the rod at bend
            // level 1.
            WavePoint.Instance.SetWave1(true);
            RopePhysicsBehaviour.Instance.SetDamping(0);
            RopePhysicsBehaviour.Instance.SetIterations(50);
            RopePhysicsBehaviour.Instance.SetIRotation(false);
            SoundPlay.Instance.PlayMainSound("FishRod/Bait_Water");
            bendPlay(0,0,0);
            // Clearing FishHookTime makes the HookTimeFun call below pick a fresh delay and state.
            FishHookTime = false;
            HookTimeFun();
            mTensionManager.SetLocationFix();
            FishPoint.Instance.SetFishVisible(false);
        }

        public void SetBubble(bool Visible)
        {
            BubbleHook = Visible;
        }

        public void SetBaitTempVisible(bool visible)
        {
            BaitTemp.SetActive(visible);
        }

        /// <summary>
        /// Schedules the next bite. For example, outside the tutorial with a bait hook time of 8
        /// and no bubble, StartRipple runs after 1 second and StartGoFishing after 8.
        /// StartGoFishing calls this again 3.5 seconds later, so bites repeat every 11.5 seconds
        /// until the timers are cancelled.
        /// </summary>
        void HookTimeFun()
        {
            GameUIWord.Instance.SetTipWordvisible(false, (int)tipWord.PullNow);
            PluginButton.closeVibrates();
            if (!FishHookTime)
            {
                if (Tutorial)
                {
                  
                    ReadData.Instance.SetFishNumProbability(1);
                    SetWordCase((int)GameFishState.TutorialStep6);
                    HookedTime = 3.0f;
                }
                else
                {
                    GameSenceState = (int)GameFishState.WaitFishing;
                    ReadData.Instance.SetFishNumProbability(0);
                    HookedTime = ReadBaitData.Instance.HookTime();
                   
                }

            }
            Debug.Log("  bubbleHook:  " + BubbleHook);
            if (BubbleHook && (!Tutorial))
            {
                HookedTime = 5.0f;
            }
           
            Debug.Log("Hook Time: " + HookedTime);
            RopePhysicsBehaviour.Instance.SetRopeElasticity(true);
            // Invoke finds methods by name, so renaming StartGoFishing, StartRipple, HookTimeFun,
            // the vibration methods or the tutorial methods silently stops their timers.
            Invoke("StartGoFishing", HookedTime);
            Invoke("StartRipple", 1.0f);
        }

        /// <summary>
        /// Runs 1 second after each HookTimeFun call. Outside the tutorial it hides the bubbles,
        /// and it always moves the line end to the line manager's total point.
        /// </summary>
        public void StartRipple()
        {
            if (!Tutorial)
            {
                BubbleManager.Instance.SetBubbleVisible(false);
            }
            mFishLineManger.SetLineEndToTotalPoint();
        }

        /// <summary>
        /// The bite: the bubble bonus is cleared first, then the method returns if isFishing is
        /// false. Otherwise vibration is on for 0.4 seconds at 0, 1.0 and 2.0 seconds, and
        /// HookTimeFun runs at 3.5 seconds to start the next wait with the same HookedTime, since
        /// FishHookTime is now true.
        /// </summary>
        public void StartGoFishing()
        {
            SetBubble(false);
            if (!isFishing)
            {
                return;
            }
           
            FishHookTime = true;
            GameSenceState = (int)GameFishState.WaitFishingHook;
            GameUIWord.Instance.SetTipWordvisible(true, (int)tipWord.PullNow);
            VibratesOpen();
            Invoke("VibratesClose", 0.4f);
            Invoke("VibratesOpen", 1.0f);
            Invoke("VibratesClose", 1.4f);
			Invoke("VibratesOpen", 2.0f);
            Invoke("VibratesClose", 2.4f);
			Invoke("HookTimeFun", 3.5f);
            
        }

  
        //Hook  GoFishing
        public void GoFishingPull()
        {
            GameSenceState = (int)GameFishState.Game;
            GameUIWord.Instance.SetTipWordvisible(false, (int)tipWord.PullNow);
            VibratesClose();
            CancelInvoke();
            StartCoroutine(GoFishing());
        }

        /// <summary>
        /// Same cancellation as GoFishingPull but with no fight; GameDeviceDirection calls it for
        /// direction 1 while waiting for a bite.
        /// </summary>
        void Key2RebackLine()
        {
            GameUIWord.Instance.SetTipWordvisible(false, (int)tipWord.PullNow);
            VibratesClose();
            CancelInvoke();
        }

        void VibratesOpen()
        {
            PluginButton.Vibrates();
        }

        void VibratesClose()
        {
            PluginButton.closeVibrates();
        }

        //Catch
        IEnumerator GoFishing()
        {
			if (Global.MusicClick) {
				SoundPlay.Instance.SoundLoopPause ();
			}
           

            GameUIWord.Instance.SetTipWordvisible(false, (int)tipWord.PullNow);
            mTensionManager.TesionGotBait(true);
            GameSenceState = (int)GameFishState.Game;
            FishPoint.Instance.SetFishVisible(true);
            if (Tutorial)
            {
                SetWordCase((int)GameFishState.TutorialStep7);
                yield return new WaitForSeconds(3.0f);
                SetWordCase((int)GameFishState.TutorialStep8);
            }
            else
            {
                Invoke("InvokeSetTession", 1.5f);
            }

            Debug.Log("!!!!!!!!!!!!!!!WavePoint");
           
            WavePoint.Instance.SetWave2(true);
            if (Tutorial)
            {
                TutorialBubble.Instance.SetBubbleVisible(false);
            }
            else
            {
                BubbleManager.Instance.SetBubbleVisible(false);
            }
        }

        public void InvokeSetTession()
        {
            mTensionManager.SetFishing(true);
        }

        public void FishJumpPlay()
        {
            // Clearing isFishing through SetisFishing also returns GameSenceState to Fishing
            // outside the tutorial.
            SetisFishing(false);
            mFishLineManger.SetFishPointToFishJumpPoint();
            FishPoint.Instance.FishJumpResult();
        }

        public void WinFishPoint(bool visible)
        {
            // The bait is hidden while the caught fish is shown, and shown again when the fish is
            // hidden.
            BaitTemp.SetActive(!visible);
        }

        public void OverTesionFishing()
        {
            // Shows the bait, has the line manager reel the line back, and restores rope damping
            // 0.08, 20 iterations and rotation. The tip texts are hidden only when GameUIWord
            // exists.
            BaitTemp.SetActive(true);
            RopePhysicsBehaviour.Instance.SetRopeElasticity(false);
            mFishLineManger.TheEndRebackLine();
            RopePhysicsBehaviour.Instance.SetDamping(0.08f);
            RopePhysicsBehaviour.Instance.SetIterations(20);
            RopePhysicsBehaviour.Instance.SetIRotation(true);
            if (GameUIWord.Instance != null)
            {
                GameUIWord.Instance.SetTipWordvisible(false, (int)tipWord.PullNow);
                GameUIWord.Instance.SetTipWordvisible(false, (int)tipWord.ReelToUpLine);
            }
        }

        public void TesionVisible()
        {
            mTensionManager.TesionVisible();
        }

        public void SetisFishingBack(bool visible)
        {
            isFishingBack = visible;
        }

        public void SetisFishing(bool visible)
        {
            isFishing = visible;
            // Clearing the flag outside the tutorial also resets the state to Fishing; setting it
            // true changes only the flag.
            if (visible == false&&Tutorial == false)
            {
                SetGameSenceState((int)GameFishState.Fishing);
            }
        }

        public void SetFishingSetting(bool visible)
        {
            FishingSetting = visible;
        }

        public void SetFishingResult(bool visible)  //FishingResult
        {
            // Showing the result menu moves the tutorial to step 11, whose tip starts the closing
            // five-second chain, or otherwise to fishingResult; hiding it leaves GameSenceState
            // unchanged.
            GameFishResult.Instance.SetFishResultMenu(visible);
            if (visible)
            {
                if (Tutorial)
                {
                    GameSenceState = (int)GameFishState.TutorialStep11;
                    SetWordCase((int)GameFishState.TutorialStep11);
                }
                else
                {
                    GameSenceState = (int)GameFishState.fishingResult;
                }
               
            }
            
        
        }

        public void SetGameSenceState(int State)
        {
            Debug.Log("  #### SetGameSenceState:  " + State);
            GameSenceState = State;
           
        }


        public void GameUIKey2(bool visible)
        {
            // Only a true argument acts. The first press turns on setting mode and shows the meter
            // sound; later presses run the tension manager's key 2 function. Nothing here clears
            // FishingSetting.
            if (visible)
            {
                if (FishingSetting == false)
                {
                    FishingSetting = true;
                    mTensionManager.GameUIKey2Visible();
                    GameTensionMeter.Instance.SetSoundVisible(true);
                }
                else
                {
                    mTensionManager.GameUIKey2Function();
                }
            }
        }

        public void GameUIKey1()
        {
            mTensionManager.GameUIKey1Visible();
        }
        
        public void GameDeviceDirection(int direction)
        {
            // Input is routed by priority: setting mode, then waiting for a bite, then fishing.
            // While waiting, only direction 1 acts, cancelling the bite timers and calling
            // TessionFishBySelf. Other directions are dropped even if isFishing is true, because
            // the else-if chain stops at the waiting branch.
            if(FishingSetting){
                mTensionManager.GameDirection(direction);
            }else if(GameSenceState == (int)GameFishState.WaitFishing)
            {
                if (direction == 1)
                {
                    Key2RebackLine();
                    mTensionManager.TessionFishBySelf();
                }
            }else if(isFishing)
            {
                // During the fight, direction 2 also plays the reel-in animations and any other
                // value plays reel-out.
                mTensionManager.FishingLineDirection(direction);
                FishReelAnimatorPlay(direction);
            }
        }

        public Transform FishLineMangerGetCastLinePosition(int temp)
        {
            // temp must be a valid index into the line manager's LineCastingPosition array.
            return mFishLineManger.LineCastingPosition[temp];
        }


        //tutoial
        public bool GetTutorial()
        {
            return Tutorial;
        }

        public void TutorialKey1()
        {
             Quittutorial.Instance.Key1();
        }

        public void TutorialKey2()
        {
            // Which Quittutorial call runs depends on whether Time.timeScale is exactly 1.
            if (Time.timeScale == 1)
            {
				Quittutorial.Instance.InitalQuitTutorialManager();
            }
            else
            {
                Quittutorial.Instance.Key2();
            }
            
        }
       
        public void TutorialArrow(int direction)
        {
            Quittutorial.Instance.PauseArrow(direction);
        }


         //WordCase

        public void SetFiveSecond()
        {
            // Advances the tutorial one step from GameSenceState. Most steps call SetWordCase(),
            // which schedules this method again 5 seconds later, so the tips chain. Cancelling
            // first drops any other pending call, so a step cannot be advanced twice.
            CancelInvoke("SetFiveSecond");
            switch (GameSenceState)
            {
                // Starting from the welcome tip, the chain reaches Step5 30 seconds after start.
                // Step5's SetWordCase sets the state to Fishing and schedules nothing, so the
                // timed chain stops there.
                case (int)GameFishState.TutorialAWelcome:
                    GameSenceState = (int)GameFishState.TutorialStep1;
                    SetWordCase();
                    break;

                case (int)GameFishState.TutorialStep1:
                    GameSenceState = (int)GameFishState.TutorialStep2Ripples;
                    SetWordCase();
                    break;

                case (int)GameFishState.TutorialStep2Ripples:
                    GameSenceState = (int)GameFishState.TutorialStep2Ripples_2;
                    SetWordCase();
                    break;
                case (int)GameFishState.TutorialStep2Ripples_2:
                    GameSenceState = (int)GameFishState.TutorialStep3;
                    SetWordCase();
                    break;

                case (int)GameFishState.TutorialStep3:
                    GameSenceState = (int)GameFishState.TutorialStep4;
                    SetWordCase();
                    break;
                case (int)GameFishState.TutorialStep4:
                    GameSenceState = (int)GameFishState.TutorialStep5;
                    SetWordCase();
                    break;
                // Step5 and Step6 only change the state; no tip is shown and no timer restarts.
                case (int)GameFishState.TutorialStep5:
                    GameSenceState = (int)GameFishState.TutorialStep6;
                    break;
                case (int)GameFishState.TutorialStep6:
                    GameSenceState = (int)GameFishState.TutorialStep7;
                    break;
                // After a lost fish, the tutorial loops back to the ripple tips.
                case (int)GameFishState.TutorialStep10:
                    GameSenceState = (int)GameFishState.TutorialStep2Ripples;
                    SetWordCase();
                    break;
                case (int)GameFishState.TutorialStep11:
                    // Step 11, set by SetFishingResult, hides the tutorial result view and the
                    // fish before the closing tips.
                    GameFishResult.Instance.SetFishResultTutorial(false);
                    GameFishResult.Instance.SetFishVisible(false);
                    GameSenceState = (int)GameFishState.TutorialStep11b;
                    SetWordCase();
                    break;
                case (int)GameFishState.TutorialStep11b:
                    GameSenceState = (int)GameFishState.TutorialStep11c;
                    SetWordCase();
                    break;
                case (int)GameFishState.TutorialStep11c:
                    GameSenceState = (int)GameFishState.TutorialStep11d;
                    SetWordCase();
                    break;
                case (int)GameFishState.TutorialStep11d:
                    GameSenceState = (int)GameFishState.TutorialStep12;
                    SetWordCase();
                    break;
                case (int)GameFishState.TutorialStep12:
                    // The last step shows the loading page, records checkpoint 6 and loads
                    // MainMenu. Step12's SetWordCase schedules no timer, so this case runs only
                    // when SetFiveSecond is called directly.
                    ConnctLoding.Instance.SetLoadingPage(true);
                    Global.checkPoint = 6;
                    SceneManager.LoadScene("MainMenu");
                    break;
            }
            
        }

        

        public void SetWordCase(int state)
        {
            // Tips for steps reached through gameplay rather than the timer; this overload never
            // changes GameSenceState itself.
            switch (state)
            {
                case (int)GameFishState.TutorialStep6:
                    TutorialManager.Instance.SetTipsText("Wait for the fish to catch the bait.", true);
                    TutorialManager.Instance.SetPictureAVisible(false);
                    break;

                case (int)GameFishState.TutorialStep7:
                    TutorialManager.Instance.SetTipsText("A fish is hooked!", true);
                    TutorialHook();
                    break;
                case (int)GameFishState.TutorialStep8:
                    TutorialManager.Instance.SetTipsText("Reel in by turning the Spinning Reel.", true);
                    // Step 8 switches the track, restarting it through the MusicClick setter when
                    // music is on, turns on the reel-to-up-line tension and shows the step 9 tip 5
                    // seconds later.
                    Global.musicName = "music/Rio Games Rythm";
                    Debug.Log("#################   music/Rio Games Rythm ");
                    if (Global.MusicClick) {
						Global.MusicClick = true;
					}
                    mTensionManager.TesionReelToUpLine(true);//UPline
                    mTensionManager.SetTessionActive(true);
                    mTensionManager.TesionReelToUpLineUPTime();
                    Invoke("TutorialUpReelLineWords", 5.0f);
                    break;
                case (int)GameFishState.TutorialStep9:
                    TutorialManager.Instance.SetTipsText("Keeping an eye on the tension bar and stop reeling in if it become red.", true);
                    break;
                case (int)GameFishState.TutorialStep11:
                    // Step 11 clears the tip and starts the closing chain through SetFiveSecond.
                    TutorialManager.Instance.SetTipsText(string.Empty , false);
                    Invoke("SetFiveSecond", 5.0f);
                    break;

                
            }
        }

        public void SetWordCase()
        {
            // Shows the tip for the current GameSenceState; every case except Step5 and Step12
            // schedules SetFiveSecond 5 seconds later.
            switch (GameSenceState)
            {
                case (int)GameFishState.TutorialAWelcome:
                    string TextTemp = "Welcome to VR Real Feel Fishing game tutorial!";
                    TutorialManager.Instance.SetTipsText(TextTemp, true);
                    Invoke("SetFiveSecond", 5.0f);
                    break;

                case (int)GameFishState.TutorialStep1:
                    TextTemp = "First of all, grip your fishing rod.";
                    TutorialManager.Instance.SetTipsText(TextTemp, true);
                    TutorialManager.Instance.SetPictureAVisible(true);
                    Invoke("SetFiveSecond", 5.0f);
                    break;

                case (int)GameFishState.TutorialStep2Ripples:
                    // Entering the ripple tip also hides three game tip words, which matters when
                    // looping back after a lost fish.
                    GameUIWord.Instance.SetTipWordvisible(false, (int)tipWord.FishWay);
                    GameUIWord.Instance.SetTipWordvisible(false, (int)tipWord.LineBroken);
                    GameUIWord.Instance.SetTipWordvisible(false, (int)tipWord.ReelToUpLine);
                    TextTemp = string.Format("Turn your body to look for ripples which hints for fishes.");
                    TutorialManager.Instance.SetTipsText(TextTemp, true);
                    TutorialManager.Instance.SetPictureAVisible(true);
                    TutorialManager.Instance.SetPictureBVisible(false);
                    Invoke("SetFiveSecond", 5.0f);
                    break;

                case (int)GameFishState.TutorialStep2Ripples_2:
                    TextTemp = string.Format("You will get a bonus if your fish in a ripple.");
                    TutorialManager.Instance.SetTipsText(TextTemp, true);
                    Invoke("SetFiveSecond", 5.0f);
                    break;

                case (int)GameFishState.TutorialStep3:
                    TextTemp = string.Format("Tilt the fishing rod back.");
                    TutorialManager.Instance.SetTipsText(TextTemp, true);
                    TutorialManager.Instance.SetPictureAVisible(false);
                    TutorialManager.Instance.SetPictureBVisible(true);
                    Invoke("SetFiveSecond", 5.0f);
                    break;

                case (int)GameFishState.TutorialStep4:
                    TextTemp = string.Format("Press and hold the Cast button.");
                    TutorialManager.Instance.SetTipsText(TextTemp, true);
                    Invoke("SetFiveSecond", 5.0f);
                    break;
                case (int)GameFishState.TutorialStep5:
                    TextTemp = string.Format("Sweep the rod forward and release the cast button.");
                    TutorialManager.Instance.SetTipsText(TextTemp, true);
                    TutorialManager.Instance.SetPictureAVisible(true);
                    TutorialManager.Instance.SetPictureBVisible(false);
                    // Step5 ends the timed chain by setting the state to Fishing.
                    GameSenceState = (int)GameFishState.Fishing;
                    break;
                case (int)GameFishState.TutorialStep10:
                    TextTemp = string.Format("Unlucky you lost that fish. Let's cast again!");
                    // Drops a pending step 9 tip left over from the fight that was lost.
                    CancelInvoke("TutorialUpReelLineWords");
                    TutorialManager.Instance.SetTipsText(TextTemp, true);
                    Invoke("SetFiveSecond", 5.0f);
                    break;
                case (int)GameFishState.TutorialStep11b:
                    TextTemp = string.Format("Wow! You caught a nice fish!");
                    TutorialManager.Instance.SetTipsText(TextTemp, true);
                    Invoke("SetFiveSecond", 5.0f);
                    break;
                case (int)GameFishState.TutorialStep11c:
                    TextTemp = string.Format("You will receive coins when you got a fish. ");
                    TutorialManager.Instance.SetTipsText(TextTemp, true);
                    Invoke("SetFiveSecond", 5.0f);
                    break;
                case (int)GameFishState.TutorialStep11d:
                    TextTemp = string.Format("Use coins to buy better equipments to catch bigger or rearer fishes!.");
                    TutorialManager.Instance.SetTipsText("Use coins to buy better equipments to catch bigger or rearer fishes!.", true);
                    Invoke("SetFiveSecond", 5.0f);
                    break;
                case (int)GameFishState.TutorialStep12:
                    TutorialManager.Instance.SetTipsText("Go get some big fishes! Press the Back button to exit the tutorial.", true);
                    break;

            }
        }

        public void Step6To7()
        {

            SetWordCase((int)GameFishState.TutorialStep7);
        }

        public void TutorialHook()
        {   
        }

        /// <summary>
        /// Invoked by name 5 seconds after the step 8 tip.
        /// </summary>
        public void TutorialUpReelLineWords()
        {
            SetWordCase((int)GameFishState.TutorialStep9);
        }
    }


    class FishRod
    {
        int FishSize_bonus;
        int DropRegion;
        int RareFish_bonus;
        int Tension_bonus;
        int Price;
    }



    class Bait
    {
    }

    public class FishRodValue : MonoBehaviour
    {
    }

    /// <summary>
    /// RequireComponent makes Unity add a FishRodManger to the object when this component is added.
    /// </summary>
    [RequireComponent(typeof(FishRodManger))]
    public class test : BlePCControl
    {
        void Start()
        {
            Debug.Log("testststtt!!!!!!!!!!!!");
        }

        void Update()
        {
            
            // Passes each frame on to BlePCControl's Update.
            base.Update();
            
        }
    }
}
