/*
 * Routes menu-scene input: Key1Sence, Key2Sence, UPSence and downSence each switch on
 * Global.MenuSence and forward the key to the script that owns that state. States with no case in
 * a given switch ignore that key. Start registers this manager with the sub-menu scripts, hides
 * the pages, then uses Global.checkPoint and related globals to choose which page to reopen after
 * a game, and finally loads saved settings. PageVisible is the shared show/hide step and acts on
 * the state held at call time. Callers therefore close the old page, change Global.MenuSence, then
 * open the new page.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class MenuManager : MonoBehaviour {
    // 下個畫面
    [SerializeField]
    GameObject mMenuMain = null;
    [SerializeField]
    GameObject mSetting = null;
    [SerializeField]
    GameObject mSelect = null;
    [SerializeField]
    GameObject mShop = null;
    [SerializeField]
    GameObject mCollect = null;
    [SerializeField]
    GameObject mTutorial = null;
    [SerializeField]
    GameObject FishLoading = null;
    [SerializeField]
    GameObject HeadSetPage = null;

    // Menu功能
    [SerializeField]
    MenuMain mscriptMenuMain = null;
    [SerializeField]
    ScanAndGo mscriptScanAndGo = null;
    [SerializeField]
    MenuSetting mscriptMenuSetting = null;
    [SerializeField]
    SelecttSence mscriptSelecttSence = null;
    [SerializeField]
    MenuShop mscriptMenuShop = null;
    [SerializeField]
    MenuFishCollect1 mscriptFishCollect = null;

    [SerializeField]
    FishCollectResult mscriptFishCollectResult = null;
    [SerializeField]
    Tutorial mscriptTutorial = null;

    /// <summary>
    /// When true, Key1 in the Search state runs SimulationScan instead of Key1Scan; it is set only
    /// through SetSimulation.
    /// </summary>
    bool Simulation;

    // Awake is called when the script instance is being loaded
    void Awake () {

    }

    void Start () {
        Debug.Log ("Start Go MenuManager  !!!!!!");

        // Sub-menus keep this reference for the PageVisible calls they make when moving between
        // pages.
        mscriptMenuMain.SetMenuManager (this);
        mscriptMenuSetting.SetMenuManager (this);
        mscriptSelecttSence.SetMenuManager (this);
        mscriptMenuShop.SetMenuManager (this);
        mscriptFishCollect.SetMenuManager (this);

        // Every page starts hidden; with checkPoint 0 none is reopened here.
        mMenuMain.SetActive (false);
        mSetting.SetActive (false);
        mShop.SetActive (false);
        mSelect.SetActive (false);
        mCollect.SetActive (false);
        mTutorial.SetActive (false);
        HeadSetPage.SetActive (false);

        // A non-zero checkPoint means the scene was reached from a game. The UI line is unlocked
        // and the Key1 button event is turned off before a page is picked.
        if (Global.checkPoint != 0) {
            DrewUILine.Instance.LockLine = false;
            BleShootingPlugin.SetKey1ButtonEvent (false);
            // The FishRodShop checkpoint reopens the fishing submenu; any other checkpoint except
            // LastCheckPoint opens the checkpoint selection.
            if (Global.checkPoint == (int) Global.QuestMode.FishRodShop) //魚竿
            {
                MainFishingSence (true);
                Global.MenuSence = (int) Global.MenuState.Fishing;
            } else if (Global.checkPoint != (int) Global.QuestMode.LastCheckPoint) {
                mSelect.SetActive (true);
                mscriptSelecttSence.SelectCheckPointSence (true);
                Global.MenuSence = (int) Global.MenuState.CheckPoint;

            } else {
                // At LastCheckPoint both tests can pass. The ocean test opens CheckPoint, then
                // checkPoint5 overrides it with the Select page and state. Clearing checkPoint5
                // makes that override happen once.
                if (Global.gameSence == (int) GameSence.Ocean) {
                    mSelect.SetActive (true);
                    mscriptSelecttSence.SelectCheckPointSence (true);
                    Global.MenuSence = (int) Global.MenuState.CheckPoint;
                }
                if (Global.checkPoint5) {
                    mSelect.SetActive (true);
                    mscriptSelecttSence.GameNextToSence ();
                    Global.MenuSence = (int) Global.MenuState.Select;
                    Global.checkPoint5 = false;
                }
            }
        }
        // Runs after the page choice, whatever checkPoint is.
        SetPlayerPrefs ();
    }

    /// <summary>
    /// Saved rod and bait numbers are loaded only when their keys exist, so Global keeps its values
    /// otherwise. totalMoney falls back to 59999 when no key is saved.
    /// </summary>
    public void SetPlayerPrefs () {
        if (PlayerPrefs.HasKey ("FishRodNum")) {
            Global.FishRodNum = PlayerPrefs.GetInt ("FishRodNum");
        }
        if (PlayerPrefs.HasKey ("BaitSwitchNum")) {
            Global.BaitSwitchNum = PlayerPrefs.GetInt ("BaitSwitchNum");
        }
        if (!PlayerPrefs.HasKey ("totalMoney")) {
            Global.TotalMoney = 59999;
        } else {
            Global.TotalMoney = PlayerPrefs.GetInt ("totalMoney");
        }

        Global.musicName = "music/Sunshine and Sand (Vox)";
        SoundPlay.Instance.MainSoundLoopVol (Global.BKVoiceVol);
        // On the first run the key is written as 1 and music is on. A saved value other than 1
        // leaves Global.MusicClick untouched.
        if (PlayerPrefs.HasKey ("MusicClick")) {
            if (PlayerPrefs.GetInt ("MusicClick") == 1) {
                Global.MusicClick = false;
                Global.MusicClick = true;
            }
        } else {
            PlayerPrefs.SetInt ("MusicClick", 1);
            Global.MusicClick = true;
        }
    }

    public void SetSimulation (bool visible) {
        Simulation = visible;
    }

    /// <summary>
    /// These public entry points only forward to the private handlers below.
    /// </summary>
    public void Key1Sence () {
        Key1Button ();
    }

    public void Key2Sence () {
        Key2Button ();
    }

    public void UPSence () {
        UPButton ();
    }

    public void downSence () {
        downButton ();
    }
    //脫離、確定按鈕

    void Key1Button () {
        // This check comes before the switch, so in simulation the Search state never reaches
        // Key1Scan.
        if (Simulation && Global.MenuSence == (int) Global.MenuState.Search) {
            mscriptScanAndGo.SimulationScan ();
            return;
        }
        switch (Global.MenuSence) {
            case (int) Global.MenuState.Search:
                mscriptScanAndGo.Key1Scan ();
                break;
            // Confirming the headset page hides it, shows the main menu with its first button
            // highlighted, and sets the MainMenu state.
            case (int) Global.MenuState.HeadSet:
                HeadSetPageVisible (false);
                MainMenuPage (true);
                Global.MenuSence = (int) Global.MenuState.MainMenu;
                break;
            case (int) Global.MenuState.MainMenu:
                mscriptMenuMain.Key1MainMenu ();
                break;
            case (int) Global.MenuState.Fishing:
                Debug.Log ("Key1 Fishing");
                mscriptMenuMain.Key1Fishing ();
                break;
            case (int) Global.MenuState.Select:
                mscriptSelecttSence.Key1Select ();
                break;
            case (int) Global.MenuState.CheckPoint:
                mscriptSelecttSence.Key1CheckPoint ();
                break;
            case (int) Global.MenuState.Setting:
                mscriptMenuSetting.Key1Setting ();
                break;
            case (int) Global.MenuState.Fishrod:
                mscriptMenuSetting.Key1Fishrod ();
                break;
            case (int) Global.MenuState.Sound:
                mscriptMenuSetting.Key1Sound ();
                break;
            case (int) Global.MenuState.Shop:
                mscriptMenuShop.Key1Page1Shop ();
                break;
            case (int) Global.MenuState.Rod:
                mscriptMenuShop.Key1Page2Rod ();
                break;
            case (int) Global.MenuState.Bait:
                mscriptMenuShop.Key1Page3Bait ();
                break;
            case (int) Global.MenuState.Collect:
                mscriptFishCollect.Key1 ();
                break;
            case (int) Global.MenuState.FishResult:
                mscriptFishCollectResult.Key1 ();
                break;
            case (int) Global.MenuState.Tutorial:
                mscriptTutorial.Key1 ();
                break;
        }
    }
    /// <summary>
    /// Back key. MainMenu is top level and ignores it; the other states hand it to their owner
    /// script or handle it here.
    /// </summary>
    void Key2Button () {
        switch (Global.MenuSence) {
            case (int) Global.MenuState.MainMenu:
                break;
            case (int) Global.MenuState.Fishing:
                mscriptMenuMain.Key2 ();
                break;

            // SelecttSence.Key2 runs first, then PageVisible(false) while the state is still
            // Select, which shows mMenuMain and the fishing panel again. Only then does the state
            // become Fishing.
            case (int) Global.MenuState.Select:
                mscriptSelecttSence.Key2 ();
                PageVisible (false);
                mscriptMenuMain.InitalFishingButtonHighLight ();
                Global.MenuSence = (int) Global.MenuState.Fishing;
                break;
            case (int) Global.MenuState.CheckPoint:
                mscriptSelecttSence.Key2 ();
                break;
            case (int) Global.MenuState.Setting:
                mscriptMenuSetting.Key2 ();
                break;
            case (int) Global.MenuState.Fishrod:
                mscriptMenuSetting.Key2 ();
                break;
            case (int) Global.MenuState.Sound:
                mscriptMenuSetting.Key2 ();
                break;
            case (int) Global.MenuState.Shop:
            // The three shop states share one back handler, which decides from the state itself.
            case (int) Global.MenuState.Rod:
            case (int) Global.MenuState.Bait:
                mscriptMenuShop.Key2Shop ();

                break;
            case (int) Global.MenuState.Collect:           
                mscriptFishCollect.Key2 ();
                break;
            case (int) Global.MenuState.FishResult:
                mscriptFishCollectResult.Key2 ();
                break;
            // Same return path as Select: close while still Tutorial, highlight the fishing
            // buttons, then set Fishing.
            case (int) Global.MenuState.Tutorial:
                PageVisible (false);
                mscriptMenuMain.InitalFishingButtonHighLight ();
                Global.MenuSence = (int) Global.MenuState.Fishing;
                break;
        }

    }

    /// <summary>
    /// Up passes direction 1 to the list scripts. In Collect it calls CollectionDownArrow, which
    /// moves backward.
    /// </summary>
    void UPButton () {
        Debug.Log ("Global.MenuSence:" + Global.MenuSence);
        switch (Global.MenuSence) {
            case (int) Global.MenuState.MainMenu:
                mscriptMenuMain.MainMenuArrow (1);
                break;
            case (int) Global.MenuState.Fishing:
                Debug.Log ("UPButton( Fishing");
                mscriptMenuMain.FishingArrow (1);
                break;
            case (int) Global.MenuState.Select:
                mscriptSelecttSence.SelectArrow (1);
                break;
            case (int) Global.MenuState.CheckPoint:
                mscriptSelecttSence.GamePageArrow (1);
                break;
            case (int) Global.MenuState.Setting:
                mscriptMenuSetting.SettingArrow (1);
                break;
            case (int) Global.MenuState.Fishrod:
                mscriptMenuSetting.FishrodArrow (1);
                break;
            case (int) Global.MenuState.Sound:
                mscriptMenuSetting.SoundArrow (1);
                break;
            case (int) Global.MenuState.Shop:
                mscriptMenuShop.Page1Arrow (1);
                break;
            case (int) Global.MenuState.Rod:
                mscriptMenuShop.Page2RodArrow (1);
                break;
            case (int) Global.MenuState.Bait:
                mscriptMenuShop.Page3BaitArrow (1);
                break;
            case (int) Global.MenuState.Collect:
                mscriptFishCollect.CollectionDownArrow ();
                break;

            case (int) Global.MenuState.Tutorial:
                mscriptTutorial.TutorialArrow (1);
                break;

        }

    }

    /// <summary>
    /// Down passes direction 2. In Collect it calls CollectionUpArrow, which moves forward and
    /// pages ahead.
    /// </summary>
    void downButton () {
        switch (Global.MenuSence) {
            case (int) Global.MenuState.MainMenu:
                mscriptMenuMain.MainMenuArrow (2);
                break;
            case (int) Global.MenuState.Fishing:
                mscriptMenuMain.FishingArrow (2);
                break;
            case (int) Global.MenuState.Select:
                mscriptSelecttSence.SelectArrow (2);
                break;
            case (int) Global.MenuState.CheckPoint:
                mscriptSelecttSence.GamePageArrow (2);
                break;
            case (int) Global.MenuState.Setting:
                mscriptMenuSetting.SettingArrow (2);
                break;
            case (int) Global.MenuState.Fishrod:
                mscriptMenuSetting.FishrodArrow (2);
                break;
            case (int) Global.MenuState.Sound:
                mscriptMenuSetting.SoundArrow (2);
                break;
            case (int) Global.MenuState.Shop:
                mscriptMenuShop.Page1Arrow (2);
                break;
            case (int) Global.MenuState.Rod:
                mscriptMenuShop.Page2RodArrow (2);
                break;
            case (int) Global.MenuState.Bait:
                mscriptMenuShop.Page3BaitArrow (2);
                break;
            case (int) Global.MenuState.Collect:
                mscriptFishCollect.CollectionUpArrow ();
                break;
            case (int) Global.MenuState.Tutorial:
                mscriptTutorial.TutorialArrow (2);
                break;
        }

    }

    /// <summary>
    /// Resets the VR camera position with argument 0 before toggling the page, and unlocks the UI
    /// line whether the page is shown or hidden.
    /// </summary>
    public void HeadSetPageVisible (bool visible) {
        VRCameraMain.Instance.SetVRPosition (0);
        HeadSetPage.SetActive (visible);
        DrewUILine.Instance.LockLine = false;
    }

    public void MainMenuPage (bool visible) {
        mMenuMain.SetActive (visible);
        mscriptMenuMain.MainMenuSence (visible);
        mscriptMenuMain.InitalMenuButtonHighLight ();
    }

    /// <summary>
    /// Shows the menu root but hides the main-menu panel inside it and shows the fishing panel.
    /// Passing true gives the fishing submenu with its first highlight.
    /// </summary>
    public void MainFishingSence (bool visible) {
        mMenuMain.SetActive (visible);
        mscriptMenuMain.MainMenuSence (!visible);
        mscriptMenuMain.FishingSence (visible);
        mscriptMenuMain.InitalFishingButtonHighLight ();
    }

    /// <summary>
    /// Sub-pages such as Setting, Shop, Collect, Select and Tutorial toggle mMenuMain opposite to
    /// their own page, so showing one hides the main menu. On show, each page's initial highlight
    /// is applied.
    /// </summary>
    public void PageVisible (bool visible) {
        switch (Global.MenuSence) {
            case (int) Global.MenuState.MainMenu:
                mMenuMain.SetActive (visible);
                mscriptMenuMain.MainMenuSence (visible);
                if (visible) {
                    mscriptMenuMain.InitalMenuButtonHighLight ();
                }
                break;

            case (int) Global.MenuState.Setting:
                Debug.Log ("!!!!!!!!!  ");
                mMenuMain.SetActive (!visible);
                mSetting.SetActive (visible);
                if (visible) {
                    mscriptMenuSetting.InitalSettingMenu ();
                }
                break;
            case (int) Global.MenuState.Shop:
                mMenuMain.SetActive (!visible);
                mShop.SetActive (visible);
                if (visible) {
                    mscriptMenuShop.InitalPage1PanelHighLight ();
                }
                break;
            // The weights are reloaded on every open, so a fish caught since the last visit turns
            // white.
            case (int) Global.MenuState.Collect:
                mMenuMain.SetActive (!visible);
                mCollect.SetActive (visible);
                if (visible) {
                    mscriptFishCollect.InitalCollect ();
                    mscriptFishCollect.InitalPage1HighLight ();
                }

                break;
            // FishResult has no page here, so calls in that state do nothing.
            case (int) Global.MenuState.FishResult:
                break;
            case (int) Global.MenuState.Select:
                mMenuMain.SetActive (!visible);
                mscriptMenuMain.FishingSence (!visible);
                mSelect.SetActive (visible);
                // Opening Select always resets gameSence to Harbor and checkPoint to 1. If the
                // tutorial flag is not yet set, it is set and the Tutorial scene loads instead, so
                // the Select page only appears from the second visit on.
                if (visible) {
                    Global.gameSence = (int)GameSence.Harbor;
                    Global.checkPoint = 1;

                    if (!ReadData.Instance.GetFishTutorial ()) //初次游玩要先進入教學場景
                    {
                        ReadData.Instance.SetFishTutorial (1);
                        ConnctLoding.Instance.SetLoadingPage (true);
                        SceneManager.LoadScene ("Tutorial");
                    } else {
                        mscriptSelecttSence.SelectSence (visible);
                        mscriptSelecttSence.InitalSelectPage ();
                    }
                }
                break;
            case (int) Global.MenuState.Tutorial:
                mMenuMain.SetActive (!visible);
                mscriptMenuMain.FishingSence (!visible);
                mTutorial.SetActive (visible);
                if (visible) {
                    mscriptTutorial.InitalTutorialHighLight ();
                }
                break;
        }

    }

    /// <summary>
    /// Swaps the shop page for the select page and initialises its game page on show.
    /// </summary>
    public void SetSelectSence (bool visible) {
        mShop.SetActive (!visible);
        mSelect.SetActive (visible);
        if (visible) {
            mscriptSelecttSence.InitalGamePage ();

        }
    }

    public void SetFishLoading (bool visible) {
        FishLoading.SetActive (visible);
    }
}
