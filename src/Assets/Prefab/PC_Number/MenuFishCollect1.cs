/*
 * Shows the fish collection as three pages of buttons, 12 slots each on pages 1 and 2, drawing a
 * slot black when its recorded fish weight is zero. InitalCollect loads FishWeight and resets
 * SencePage to the first page, so it has to run before Key1 or the arrow methods;
 * MenuManager.PageVisible calls it, then InitalPage1HighLight, whenever the Collect state opens.
 * SencePage picks which ButtonMove gets each arrow and confirm. Stepping past either end of a page
 * wraps to the neighbouring page, and page 3 wraps back to page 1. Confirming a non-zero slot
 * passes its fish index to FishResult, switches Global.MenuSence to FishResult and hides this
 * object.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class MenuFishCollect1 : MonoBehaviour {
    /// <summary>
    /// Panel objects for the three pages; only the one matching SencePage is kept active.
    /// </summary>
    [SerializeField]
    GameObject mCollectPanelpage1 = null;
    [SerializeField]
    GameObject mCollectPanelpage2 = null;
    [SerializeField]
    GameObject mCollectPanelpage3 = null;
    [SerializeField]
    GameObject mFishResult = null;
    /// <summary>
    /// Button lists for the three pages; each one tracks its own highlighted index.
    /// </summary>
    [SerializeField]
    ButtonMove CollectPanelpage1 = null;
    [SerializeField]
    ButtonMove CollectPanelpage2 = null;
    [SerializeField]
    ButtonMove CollectPanelpage3 = null;
    [SerializeField]
    FishCollectResult FishResult = null;
    /// <summary>
    /// Shows the page number as "n/3"; it is rewritten on every page change.
    /// </summary>
    [SerializeField]
    Text PageUI = null;

    /// <summary>
    /// Set by SetMenuManager from MenuManager.Start; Key2 needs it to go back to the main menu.
    /// </summary>
    MenuManager mMenuManager;
    /// <summary>
    /// Weight record indexed by fish index, not by slot; a zero entry is drawn black and cannot be
    /// opened by Key1.
    /// </summary>
    float[] FishWeight;
    /// <summary>
    /// Current page as an int matching CollectionPage: 0, 1 or 2.
    /// </summary>
    int SencePage;
    enum CollectionPage
    {
        CollectionPage1,
        CollectionPage2,
        CollectionPage3
    };

    // Start is called before the first frame update
    void Start () {
        // Gives FishResult this object and this script.
        FishResult.SetMenuFishGameObject(this.gameObject, this);
    }

    /// <summary>
    /// The InitalPage*HighLight methods put the cursor on button 0, which is used when a page is
    /// entered going forward.
    /// </summary>
    public void InitalPage1HighLight () {
        CollectPanelpage1.OnButton (0);
    }

    public void InitalPage2HighLight () {
        CollectPanelpage2.OnButton (0);
    }

    public void InitalPage3HighLight () {
        CollectPanelpage3.OnButton (0);
    }

    /// <summary>
    /// The Page*HighLight methods re-apply the highlight at the page's current index, so the cursor
    /// stays where it was when SetPageInital returns to this menu.
    /// </summary>
    public void Page1HighLight () {
        int index = CollectPanelpage1.GetButtonIndex ();
        CollectPanelpage1.OnButton (index);
    }

    public void Page2HighLight () {
        int index = CollectPanelpage2.GetButtonIndex ();
        CollectPanelpage2.OnButton (index);
    }

    public void Page3HighLight () {
        int index = CollectPanelpage3.GetButtonIndex ();
        CollectPanelpage3.OnButton (index);
    }

    public void InitalCollect () {
        int index = 0;
        SencePage = 0;
        FishWeight = ReadData.Instance.GetFishWeightRecord ();
        // Each i is a slot position across all pages: 0–11 go to page 1, 12–23 go to page 2 with
        // 12 subtracted, and later positions go to page 3 with 24 subtracted.
        for (int i = 0; i < FishWeight.Length - 1; i++) {
            if (i < 12) {
                // The slot's GetGameObjectName value is the fish index used to read FishWeight, so
                // screen order and record order can differ. For example, i = 13 is page 2 slot 1;
                // if that button maps to fish 20 and FishWeight[20] is 0, the slot turns black.
                index = CollectPanelpage1.GetGameObjectName (i);
                if (FishWeight[index] == 0) {
                    CollectPanelpage1.SetImage (Color.black, i);
                } else {
                    CollectPanelpage1.SetImage (Color.white, i);
                }

            } else if (i < 24) {
                index = CollectPanelpage2.GetGameObjectName (i - 12);
                if (FishWeight[index] == 0) {
                    CollectPanelpage2.SetImage (Color.black, i - 12);
                } else {
                    CollectPanelpage2.SetImage (Color.white, i - 12);
                }
            } else {
                index = CollectPanelpage3.GetGameObjectName (i - 24);
                if (FishWeight[index] == 0) {
                    CollectPanelpage3.SetImage (Color.black, i - 24);
                } else {
                    CollectPanelpage3.SetImage (Color.white, i - 24);
                }
            }
        }
        // Always reopens on page 1 with the other two pages hidden, which matches SencePage = 0
        // set above.
        PageUI.text = "1/3";
        mCollectPanelpage1.SetActive (true);
        mCollectPanelpage2.SetActive (false);
        mCollectPanelpage3.SetActive (false);
    }

    public void SetMenuManager (MenuManager temp) {
        mMenuManager = temp;
    }

    /// <summary>
    /// Restores the highlight on the page last shown without reloading the weights, then marks the
    /// menu state as Collect again.
    /// </summary>
    public void SetPageInital () {
        Debug.Log ("SetPageInital");
        switch (SencePage) {
            case (int) CollectionPage.CollectionPage1:
                Page1HighLight ();
                break;

            case (int) CollectionPage.CollectionPage2:
                Page2HighLight ();
                break;

            case (int) CollectionPage.CollectionPage3:
                Page3HighLight ();
                break;
        }
        Global.MenuSence = (int) Global.MenuState.Collect;
    }

    /// <summary>
    /// Key1 reads the fish index behind the highlighted button of the current page; black slots
    /// with zero weight do nothing.
    /// </summary>
    public void Key1 () {
        switch (SencePage) {
            case (int) CollectionPage.CollectionPage1:
                int picIndex = CollectPanelpage1.GetGameObjectName (CollectPanelpage1.GetButtonIndex ());
                if (FishWeight[picIndex] != 0) {
                    CollectPanelpage1.ButtonPress ();
                    FishResult.SetFishResult (picIndex);
                    // Switching the state to FishResult sends later keys from MenuManager to
                    // FishCollectResult instead of this script.
                    Global.MenuSence = (int) Global.MenuState.FishResult;
                    this.gameObject.SetActive (false);
                }
                break;

            case (int) CollectionPage.CollectionPage2:
                picIndex = CollectPanelpage2.GetGameObjectName (CollectPanelpage2.GetButtonIndex ());
                if (FishWeight[picIndex] != 0) {
                    CollectPanelpage2.ButtonPress ();
                    FishResult.SetFishResult (picIndex);
                    this.gameObject.SetActive (false);
                    Global.MenuSence = (int) Global.MenuState.FishResult;
                }
                break;

            case (int) CollectionPage.CollectionPage3:
                picIndex = CollectPanelpage3.GetGameObjectName (CollectPanelpage3.GetButtonIndex ());
                if (FishWeight[picIndex] != 0) {
                    CollectPanelpage3.ButtonPress ();
                    FishResult.SetFishResult (picIndex);
                    this.gameObject.SetActive (false);
                    Global.MenuSence = (int) Global.MenuState.FishResult;
                }

                break;
        }
    }

    /// <summary>
    /// PageVisible(false) runs while the state is still Collect, so it hides mCollect and shows
    /// mMenuMain. The state then changes to MainMenu, so PageVisible(true) highlights the main
    /// menu. Swapping the order would act on the wrong page.
    /// </summary>
    public void Key2 () {
        mMenuManager.PageVisible (false);
        Global.MenuSence = (int) Global.MenuState.MainMenu;
        mMenuManager.PageVisible (true);

    }

    /// <summary>
    /// Called from MenuManager's down button. The page advances only after NextButtonSetReback
    /// moves the index past GetButtonAll() - 1; with 12 buttons, index 11 becomes 12 and triggers
    /// the switch. The next page then starts at button 0.
    /// </summary>
    public void CollectionUpArrow () {
        switch (SencePage) {
            case (int) CollectionPage.CollectionPage1:
                CollectPanelpage1.NextButtonSetReback ();
                if (CollectPanelpage1.GetButtonIndex () > CollectPanelpage1.GetButtonAll () - 1) {
                    SoundPlay.Instance.PlayMainSound ("UI/Buttom_Highlighted");
                    mCollectPanelpage1.SetActive (false);
                    SencePage = (int) CollectionPage.CollectionPage2;
                    mCollectPanelpage2.SetActive (true);
                    InitalPage2HighLight ();
                    PageUI.text = "2/3";
                }
                break;

            case (int) CollectionPage.CollectionPage2:
                CollectPanelpage2.NextButtonSetReback ();
                if (CollectPanelpage2.GetButtonIndex () > CollectPanelpage2.GetButtonAll () - 1) {
                    SoundPlay.Instance.PlayMainSound ("UI/Buttom_Highlighted");
                    mCollectPanelpage2.SetActive (false);
                    SencePage = (int) CollectionPage.CollectionPage3;
                    mCollectPanelpage3.SetActive (true);
                    InitalPage3HighLight ();
                    PageUI.text = "3/3";
                }
                break;

            case (int) CollectionPage.CollectionPage3:
                // On page 3 the wrap goes back to page 1, which gives an endless cycle 1→2→3→1.
                Debug.Log (" Up CollectionPage3: " + CollectPanelpage3.GetButtonIndex ());
                CollectPanelpage3.NextButtonSetReback ();
                if (CollectPanelpage3.GetButtonIndex () > CollectPanelpage3.GetButtonAll () - 1) {
                    SoundPlay.Instance.PlayMainSound ("UI/Buttom_Highlighted");
                    mCollectPanelpage3.SetActive (false);
                    SencePage = (int) CollectionPage.CollectionPage1;
                    mCollectPanelpage1.SetActive (true);
                    InitalPage1HighLight ();
                    PageUI.text = "1/3";
                }
                break;
        }
    }

    /// <summary>
    /// Called from MenuManager's up button. An index of -1 after PrevButtonSetReback means the
    /// cursor moved before the first button. The previous page is then opened with its last button
    /// highlighted, so going back lands at the end of that page.
    /// </summary>
    public void CollectionDownArrow () {
        switch (SencePage) {
            case (int) CollectionPage.CollectionPage1:
                CollectPanelpage1.PrevButtonSetReback ();
                if (CollectPanelpage1.GetButtonIndex () == -1) {
                    SoundPlay.Instance.PlayMainSound ("UI/Buttom_Highlighted");
                    mCollectPanelpage1.SetActive (false);
                    // Page 1 wraps backward to page 3.
                    SencePage = (int) CollectionPage.CollectionPage3;
                    mCollectPanelpage3.SetActive (true);
                    CollectPanelpage3.OnButton (CollectPanelpage3.GetButtonAll () - 1);
                    Debug.Log ("CollectPanelpage3.GetButtonIndex())  " + CollectPanelpage3.GetButtonIndex ());
                    PageUI.text = "3/3";
                }
                break;

            case (int) CollectionPage.CollectionPage2:
                CollectPanelpage2.PrevButtonSetReback ();
                Debug.Log ("CollectPanelpage2.GetButtonIndex() :" + CollectPanelpage2.GetButtonIndex ());
                if (CollectPanelpage2.GetButtonIndex () == -1) {
                    SoundPlay.Instance.PlayMainSound ("UI/Buttom_Highlighted");
                    mCollectPanelpage2.SetActive (false);
                    SencePage = (int) CollectionPage.CollectionPage1;
                    mCollectPanelpage1.SetActive (true);
                    CollectPanelpage1.OnButton (CollectPanelpage1.GetButtonAll () - 1);
                    PageUI.text = "1/3";
                }
                break;

            case (int) CollectionPage.CollectionPage3:
                CollectPanelpage3.PrevButtonSetReback ();
                // This page tests <= -1 rather than == -1; both branches cover the index -1.
                if (CollectPanelpage3.GetButtonIndex () <= -1) {
                    SoundPlay.Instance.PlayMainSound ("UI/Buttom_Highlighted");
                    mCollectPanelpage3.SetActive (false);
                    SencePage = (int) CollectionPage.CollectionPage2;
                    mCollectPanelpage2.SetActive (true);
                    CollectPanelpage2.OnButton (CollectPanelpage2.GetButtonAll () - 1);
                    PageUI.text = "2/3";
                }
                break;
        }
    }
}
