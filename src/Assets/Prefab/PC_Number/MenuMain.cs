/*
 * Drives the main menu and the fishing submenu, each a ButtonEasyMove list. MenuManager routes
 * Key1, Key2 and arrows here based on Global.MenuSence. Confirming on the main menu sets a new
 * menu state, then either opens the fishing panel directly or calls MenuManager.PageVisible(true),
 * which shows the page for the state just set. Confirming on Fishing either opens Select through
 * MenuManager, or sets the tutorial globals and loads the "Tutorial" scene. Key2 steps back from
 * Fishing to MainMenu and from Select to Fishing.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class MenuMain : MonoBehaviour {
    [SerializeField]
    GameObject mMainMenu = null;
    [SerializeField]
    GameObject mFishing = null;
    [SerializeField]
    GameObject mFreeScene = null;
    [SerializeField]
    GameObject mFishCollect = null;
    [SerializeField]
    ButtonEasyMove EasyMainMenu = null;
    [SerializeField]
    ButtonEasyMove EasyFishing = null;

    /// <summary>
    /// Set by SetMenuManager from MenuManager.Start; every confirm path except Fishing goes through
    /// it.
    /// </summary>
    MenuManager mMenuManager;

    /// <summary>
    /// Button indices of EasyFishing: 0 is Tutorial and 1 is Free.
    /// </summary>
    enum FishingPage {
        Tutorial,
        Free,

    };
    /// <summary>
    /// Button indices of EasyMainMenu: 0 Setting, 1 Fishing, 2 Shop, 3 Collect.
    /// </summary>
    enum MainPage {
        Setting,
        Fishing,
        Shop,
        Collect,
    }

    void Start () {}
    public void InitalMenuButtonHighLight () {
        EasyMainMenu.OnButton ();
    }

    public void InitalFishingButtonHighLight () {
        EasyFishing.OnButton ();
    }

    public void InitalFreeSceneButtonHighLight () {
    }
   
    public void SetMenuManager (MenuManager temp) {
        mMenuManager = temp;
    }

    public void MainMenuSence (bool visible) {
        mMainMenu.SetActive (visible);
    }

    public void FishingSence (bool visible) {
        Debug.Log ("mFishing  " + visible);
        mFishing.SetActive (visible);
    }

    public void FreeSceneSence (bool visible) {
        mFreeScene.SetActive (visible);
    }

    /// <summary>
    /// The index is read after ButtonPress and SetCenter. Fishing is handled here; Shop, Collect
    /// and Setting only set the state, and PageVisible opens the matching page.
    /// </summary>
    public void Key1MainMenu () {
        EasyMainMenu.ButtonPress ();
        EasyMainMenu.SetCenter ();
        switch (EasyMainMenu.GetButtonIndex ()) {
            case (int) MainPage.Fishing:
                Global.MenuSence = (int) Global.MenuState.Fishing;
                mMainMenu.SetActive (false);
                mFishing.SetActive (true);
                InitalFishingButtonHighLight ();
                break;

            case (int) MainPage.Shop:                
               Global.MenuSence = (int) Global.MenuState.Shop;
                mMenuManager.PageVisible (true);
                break;

            case (int) MainPage.Collect:
                Global.MenuSence = (int) Global.MenuState.Collect;
                mMenuManager.PageVisible (true);
                break;

            case (int) MainPage.Setting:
                Global.MenuSence = (int) Global.MenuState.Setting;
                mMenuManager.PageVisible (true);
                break;

        }
    }

    /// <summary>
    /// In the Tutorial case the state is set before PageVisible(true), so MenuManager shows
    /// mTutorial. It then shows the loading page, sets gameSence to Harbor and checkPoint to 1,
    /// runs CheckQuestFishGame, and loads the "Tutorial" scene.
    /// </summary>
    public void Key1Fishing () {
        SoundPlay.Instance.PlayMainSound ("UI/Buttom_Pressed");
        EasyFishing.SetCenter ();
        EasyFishing.ButtonPress ();

        switch (EasyFishing.GetButtonIndex ()) {

            case (int) FishingPage.Free:
                Global.MenuSence = (int) Global.MenuState.Select;
                mFishing.SetActive (false);
                mMenuManager.PageVisible (true);
                break;

            case (int) FishingPage.Tutorial:
                Global.MenuSence = (int) Global.MenuState.Tutorial;
                mFishing.SetActive (false);
                mMenuManager.PageVisible (true);
                ConnctLoding.Instance.SetLoadingPage (true);
                Global.gameSence = (int)GameSence.Harbor;
                Global.checkPoint = 1;
                ReadData.Instance.CheckQuestFishGame ();
                SceneManager.LoadScene ("Tutorial");
                break;
        }
        
    }

    public void Key1FreeScene () {
    }
    /// <summary>
    /// Back: MainMenu is the top level and does nothing; Fishing returns to the main menu with its
    /// first highlight; Select returns to the fishing panel.
    /// </summary>
    public void Key2 () {
        switch (Global.MenuSence) {
            case (int) Global.MenuState.MainMenu:
                break;
            case (int) Global.MenuState.Fishing:
                EasyFishing.SetCenter ();
                Global.MenuSence = (int) Global.MenuState.MainMenu;
                InitalMenuButtonHighLight ();
                MainMenuSence (true);
                FishingSence (false);
                break;

            case (int) Global.MenuState.Select:
                Global.MenuSence = (int) Global.MenuState.Fishing;
                InitalFishingButtonHighLight ();
                FishingSence (true);
                FreeSceneSence (false);
                break;

        }

    }

    /// <summary>
    /// Direction 2 moves to the next button and any other value moves to the previous one;
    /// MenuManager passes 1 for up and 2 for down.
    /// </summary>
    public void MainMenuArrow (int direction) {
        if (direction == 2) {
            EasyMainMenu.NextButton ();
        } else {
            EasyMainMenu.PrevButton ();
        }
    }

    public void FishingArrow (int direction) {
        if (direction == 2) {
            EasyFishing.NextButton ();
        } else {
            EasyFishing.PrevButton ();
        }
    }

}
