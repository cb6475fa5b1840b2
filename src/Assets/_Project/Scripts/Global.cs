/*
 * Keeps game-wide settings and selections in static fields shared across scenes. The TotalMoney
 * and MusicClick setters, SetFishRodNum and SetBaitSwitchNum also save to PlayerPrefs, while plain
 * field writes save nothing.
 */
using UnityEngine;

public static class Global  {

    /// <summary>
    /// Holds a ReelMode value; the backing field starts at 1, the left hand.
    /// </summary>
    public static int FishHand
    {
        get { return fishHand; }
        set { fishHand = value; }
    }

    public static Quaternion Rot;

    public static bool VRAngle = false;

    public static bool vRMode;

     public static bool VRMode
   {
       get { return vRMode; }
       set { vRMode = value; }
   }

     public static int gameSence;

     public static int checkPoint;

     public static int MenuSence;

     public static bool checkPoint5;

     /// <summary>
     /// Each write saves to the "totalMoney" key; the backing field starts at 59999.
     /// </summary>
     public static int TotalMoney
     {
         get { return totalMoney; }

         set
         {
             totalMoney = value;
             PlayerPrefs.SetInt("totalMoney", totalMoney);
         }
     }
   

    public static int FishRodNum;

    public static int BaitSwitchNum;

    public static bool Pause;

    public static bool Simulation;

    public static bool fishRodGsensorAction;

    public static string musicName;

    public static bool musicClick;

    public static float BKVoiceVol = 0.55f;

     public static float WorldVoiceVol = 0.9f;

     public static int fishHand = 1;

     public static int totalMoney = 59999;

     public static bool FishRodGsensorAction
     {
         get { return fishRodGsensorAction; }

         set
         {
             fishRodGsensorAction = value;
         }
     }

     /// <summary>
     /// Setting true saves 1 and starts the loop named by musicName, so musicName must be set
     /// first, and writing true again restarts it. Setting false saves 0 and stops the loop. Both
     /// branches need SoundPlay.Instance.
     /// </summary>
     public static bool MusicClick
     {
         get { return musicClick; }

         set
         {
             musicClick = value;
             if (musicClick)
             {
                 PlayerPrefs.SetInt("MusicClick", 1);
                 SoundPlay.Instance.PlayMainSoundLoop(musicName);
             }
             else
             {
                 PlayerPrefs.SetInt("MusicClick", 0);
                 SoundPlay.Instance.StopSoundLoop();
             }
         }
     }


     /// <summary>
     /// Writing FishRodNum directly changes only memory; this method also saves it.
     /// </summary>
     public static void SetFishRodNum(int Num)
     {
         FishRodNum = Num;
         PlayerPrefs.SetInt("FishRodNum", Num); //SAVE FishRodNum
     }

     public static void SetBaitSwitchNum(int Num)
     {
         BaitSwitchNum = Num;
         PlayerPrefs.SetInt("BaitSwitchNum", Num);  //SAVE BaitSwitchNum
     }

     /// <summary>
     /// Each menu state reuses a MenuSenceEnum value, so the two enums convert by casting.
     /// </summary>
     public enum MenuState
     {
         Search = MenuSenceEnum.Scan,
         HeadSet = MenuSenceEnum.Head,
         MainMenu = MenuSenceEnum.Main_Menu,
         Fishing = MenuSenceEnum.Fishing,
         Select = MenuSenceEnum.FishingSence,
         CheckPoint = MenuSenceEnum.CheckPoint,
         Setting = MenuSenceEnum.Setting,
         Fishrod = MenuSenceEnum.ChoseFishrodPage,
         Sound = MenuSenceEnum.ChoseSoundPage,
         Shop = MenuSenceEnum.Shoping,
         Rod = MenuSenceEnum.ShopingRod,
         Bait = MenuSenceEnum.ShopingBait,
         Collect = MenuSenceEnum.Collect,
         FishResult = MenuSenceEnum.CollectResult,
         Tutorial = MenuSenceEnum.Tutorial
     }

     /// <summary>
     /// Compared with FishHand; ChoseFishRod spawns a rod only for these two values.
     /// </summary>
     public enum ReelMode
     {
         LeftHand = 1,
         RightHand = 2
     }

     public enum QuestMode
     {
         LastCheckPoint = 5,
         FishRodShop = 6
     }
     
}
