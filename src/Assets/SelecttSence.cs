/*
 * Runs the fishing-area selection menu and each area's checkpoint page, then loads the chosen
 * checkpoint scene. The area list is driven by mscriptSelectPage. Key1Select opens an area's
 * checkpoint panel and sets Global.MenuSence to CheckPoint. Key1CheckPoint then either opens the
 * shop or loads a scene. The shared globals gameSence, checkPoint and MenuSence carry each choice
 * between these steps and the other menus. The static CheckPointSence and CheckLocation load a
 * given checkpoint or advance to the next one.
 */
using UnityEngine;
using System.IO.IsolatedStorage;
using System.Xml.Serialization;

using UnityEngine.UI;
using UnityEngine.EventSystems; 
using VRFishingGameKit.Fish;
using VRFishingGameKit.Fish.FishActionState;
using VRFishingGameKit.Fish.Utilities;
using VRFishingGameKit.Tesion;
using VRFishingGameKit.FishRodActionState;
using VRFishingGameKit.FishRod;
using VRFishingGameKit.Audio;
using VRFishingGameKit.Targets;
using UnityEngine.SceneManagement;

public class SelecttSence : MonoBehaviour {
	[SerializeField] private GameObject SelectPage;

	/// <summary>
	/// SelectPage is the area list; the four area objects are checkpoint panels, each driven by the
	/// ButtonMove of the same area.
	/// </summary>
	[SerializeField] private GameObject Harbor;
	[SerializeField] private GameObject Lake;
	[SerializeField] private GameObject River;
	[SerializeField] private GameObject Ocean;

    //---

    [SerializeField] private ButtonEasyMove mscriptSelectPage;

	[SerializeField] private ButtonMove mscriptHarborPage;

	[SerializeField] private ButtonMove mscriptLakePage;

	[SerializeField] private ButtonMove mscriptRiverPage;

	[SerializeField] private ButtonMove mscriptOceanPage;
    //LockGame
    [SerializeField] private GameObject Lock2;
    [SerializeField] private GameObject Lock3;
    [SerializeField] private GameObject Lock4;

    /// <summary>
    /// Lock2 to Lock4 and these images belong to the second to fourth area buttons. SelectSence
    /// shows the lock with a 0.85 grey tint when CheckSenceLock returns 0, and hides it with white
    /// otherwise.
    /// </summary>
    [SerializeField] private Image Lock2Image;
    [SerializeField] private Image Lock3Image;
    [SerializeField] private Image Lock4Image;

    //--
    private enum FreeScenePage{
		/// <summary>
		/// Key1Select compares these values with mscriptSelectPage's index, so button 0 opens
		/// Ocean, 1 Harbor, 2 Lake and 3 River.
		/// </summary>
		Ocean,
		Harbor,
		Lake,
		River
	};

    /// <summary>
    /// Set through SetMenuManager; Key1CheckPoint uses it to switch to the shop or show the loading
    /// page.
    /// </summary>
    [HideInInspector]
	public	MenuManager mMenuManager;

	/// <summary>
	/// All four checkpoint pages get the same three animator state names, and only the area list
	/// starts visible.
	/// </summary>
	void Awake(){
		mscriptHarborPage.setAnimatorString ("Check Point btn_Highlighted", "Check Point btn_Pressed", "Check Point btn_Normal");
		mscriptLakePage.setAnimatorString ("Check Point btn_Highlighted", "Check Point btn_Pressed", "Check Point btn_Normal");
		mscriptRiverPage.setAnimatorString ("Check Point btn_Highlighted", "Check Point btn_Pressed", "Check Point btn_Normal");
		mscriptOceanPage.setAnimatorString ("Check Point btn_Highlighted", "Check Point btn_Pressed", "Check Point btn_Normal");

		SelectPage.SetActive (true);
		Harbor.SetActive (false);
		Lake.SetActive (false);
		River.SetActive (false);
		Ocean.SetActive (false);
	}

	public void SetMenuManager(MenuManager temp){
		mMenuManager = temp;
	}

	public void InitalSelectPage(){
		mscriptSelectPage.OnButton(0);
	}
	public void SelectPageHighLight(){
		mscriptSelectPage.OnButton();
	}
	/// <summary>
	/// Advances Global.gameSence one area along Harbor, Lake, River, Ocean; Ocean stays as it is.
	/// It then reshows the area list with refreshed locks and highlights the new area. Example:
	/// River becomes Ocean and SelectOnButton highlights index 3.
	/// </summary>
	public void GameNextToSence(){
		switch (Global.gameSence) {
		case (int)GameSence.Harbor:
			Global.gameSence = (int)GameSence.Lake;
			break;
		case (int)GameSence.Lake:
			Global.gameSence = (int)GameSence.River;
			break;
		case (int)GameSence.River:
			Global.gameSence = (int)GameSence.Ocean;
			break;
		}
		SelectSence (true);
		SelectOnButton ();
	}

	/// <summary>
	/// Highlight index per area: Harbor 0, Lake 1, River 2, Ocean 3. Any other gameSence leaves the
	/// highlight unchanged.
	/// </summary>
	public void SelectOnButton(){
		switch (Global.gameSence) {
		case (int)GameSence.Harbor:
			mscriptSelectPage.OnButton(0);
			break;
		case (int)GameSence.Lake:
			mscriptSelectPage.OnButton(1);
			break;
		case (int)GameSence.River:
			mscriptSelectPage.OnButton(2);
			break;
		case (int)GameSence.Ocean:
			mscriptSelectPage.OnButton(3);
			break;
		}
	}

	/// <summary>
	/// Puts the current area's checkpoint-page highlight on its first button.
	/// </summary>
	public void InitalGamePage(){
		switch(Global.gameSence){
		case (int)GameSence.Harbor:
			mscriptHarborPage.OnButton(0);
			break;
		case (int)GameSence.Lake:
			mscriptLakePage.OnButton(0);
			break;
		case (int)GameSence.River:
			mscriptRiverPage.OnButton(0);
			break;
		case (int)GameSence.Ocean:
			mscriptOceanPage.OnButton(0);
			break;
		}
	}

    /// <summary>
    /// Shows or hides the area list and refreshes the three lock overlays only when showing.
    /// CheckSenceLock returns 1 for every input, so every lock is hidden and every image white.
    /// </summary>
    public void SelectSence(bool visible)
    {
        SelectPage.SetActive( visible );

        if (visible)
        {
            if (CheckSenceLock(1) == 0)
            {
                Lock2.SetActive(true);
                Lock2Image.color = new Color(0.85f, 0.85f, 0.85f, 0.85f);
            }
            else
            {
                Lock2.SetActive(false);
                Lock2Image.color = Color.white;
            }

            if (CheckSenceLock(2) == 0)
            {
                Lock3.SetActive(true);
                Lock3Image.color =  new Color(0.85f, 0.85f, 0.85f, 0.85f) ;
            }
            else
            {
                Lock3.SetActive(false);
                Lock3Image.color = Color.white;
            }
            if (CheckSenceLock(3) == 0)
            {
                Lock4.SetActive(true);
                Lock4Image.color = new Color(0.85f, 0.85f, 0.85f, 0.85f);
            }
            else
            {
                Lock4.SetActive(false);
                Lock4Image.color = Color.white;
            }
        }
    }

    /// <summary>
    /// Opens the checkpoint panel for the area Global.gameSence already holds. MenuSence becomes
    /// CheckPoint even when gameSence matches no area, in which case the area list stays showing.
    /// </summary>
    public void SelectCheckPointSence(bool visible)
    {
        switch (Global.gameSence)
        {
            case (int)GameSence.Harbor:
                SelectPage.SetActive(false);
                Harbor.SetActive(true);
                CheckScenceGame(mscriptHarborPage);
                break;
            case (int)GameSence.Lake:
                SelectPage.SetActive(false);
                Lake.SetActive(true);
                CheckScenceGame(mscriptLakePage);
                break;
            case (int)GameSence.River:
                SelectPage.SetActive(false);
                River.SetActive(true);
                CheckScenceGame(mscriptRiverPage);
                break;
            case (int)GameSence.Ocean:
                SelectPage.SetActive(false);
                Ocean.SetActive(true);
                CheckScenceGame(mscriptOceanPage);
                break;
        }
        Global.MenuSence = (int)Global.MenuState.CheckPoint;
    }

    //-----------------
    //  Key
    //-----------------
    public void Key1Setting()
    {

    }
    /// <summary>
    /// Confirms the highlighted area. Global.checkPoint is cleared to -1 before any lock check.
    /// Harbor has no lock check; Lake, River and Ocean call CheckSenceLock with 1, 2 and 3 and do
    /// nothing on 0. An opened area sets MenuSence and gameSence, swaps the list for its panel and
    /// resets that panel through CheckScenceGame.
    /// </summary>
    public void Key1Select()
    {
        mscriptSelectPage.ButtonPress();
        mscriptSelectPage.SetCenter();
        Global.checkPoint = -1;
        Debug.Log(" Key1Select: " + mscriptSelectPage.GetButtonIndex());
        switch (mscriptSelectPage.GetButtonIndex())
        {
            case ((int)FreeScenePage.Harbor):
                Global.MenuSence = (int)Global.MenuState.CheckPoint;
                Global.gameSence = (int)GameSence.Harbor;
                Debug.Log("Sence Select Harbor: ");
                SelectPage.SetActive(false);
                Harbor.SetActive(true);
                CheckScenceGame(mscriptHarborPage);
                break;
            case ((int)FreeScenePage.Lake):
                if (CheckSenceLock(1) == 0)
                    break;
                Debug.Log("Sence Select Lake: ");
                Global.MenuSence = (int)Global.MenuState.CheckPoint;
                Global.gameSence = (int)GameSence.Lake;
                SelectPage.SetActive(false);
                Lake.SetActive(true);
                CheckScenceGame(mscriptLakePage);
                break;
            case ((int)FreeScenePage.River):
                if (CheckSenceLock(2) == 0)
                    break;
                Debug.Log("Sence Select Rivier: ");
                Global.MenuSence = (int)Global.MenuState.CheckPoint;
                Global.gameSence = (int)GameSence.River;
                SelectPage.SetActive(false);
                River.SetActive(true);
                CheckScenceGame(mscriptRiverPage);
                break;
            case ((int)FreeScenePage.Ocean):
                if (CheckSenceLock(3) == 0)
                    break;
                Debug.Log(" Sence Select Ocean: ");
                Global.MenuSence = (int)Global.MenuState.CheckPoint;
                Global.gameSence = (int)GameSence.Ocean;
                SelectPage.SetActive(false);
                Ocean.SetActive(true);
                CheckScenceGame(mscriptOceanPage);
                break;
        }
    }
    /// <summary>
    /// Confirms a checkpoint on the current area's page; a GetButtonCheckIndex of -1 makes it do
    /// nothing. The checkpoint number is the 0-based button index plus 1, so index 2 gives
    /// checkpoint 3. If that number equals QuestMode.FishRodShop, the menu switches to the shop and
    /// checkPoint is set so MenuShop.Key2Shop returns here. Otherwise the loading page shows and
    /// CheckPointSence loads the scene.
    /// </summary>
    public void Key1CheckPoint()
    {
        switch (Global.gameSence)
        {
            case (int)GameSence.Harbor:
                if (mscriptHarborPage.GetButtonCheckIndex() == -1)
                    return;
                if(mscriptHarborPage.GetButtonIndex() + 1 == (int)Global.QuestMode.FishRodShop)
                {
                    mMenuManager.PageVisible(false);
                    Global.MenuSence=(int)Global.MenuState.Shop;
                    mMenuManager.SetSelectSence(false);
                    mMenuManager.PageVisible(true);
                    Global.checkPoint = (int)Global.QuestMode.FishRodShop;
                }
                else
                {
                    mMenuManager.SetFishLoading(true);
                    CheckPointSence(mscriptHarborPage.GetButtonIndex() + 1);
                }
                break;
            case (int)GameSence.Lake:
                if (mscriptLakePage.GetButtonCheckIndex() == -1)
                    return;
                if (mscriptLakePage.GetButtonIndex() + 1 == (int)Global.QuestMode.FishRodShop)
                {
                    mMenuManager.PageVisible(false);
                    Global.MenuSence = (int)Global.MenuState.Shop;
                    mMenuManager.SetSelectSence(false);
                    mMenuManager.PageVisible(true);
                    Global.checkPoint = (int)Global.QuestMode.FishRodShop;
                }
                else
                {
                    mMenuManager.SetFishLoading(true);
                    CheckPointSence(mscriptLakePage.GetButtonIndex() + 1);
                }
                break;
            case (int)GameSence.River:
                if (mscriptRiverPage.GetButtonCheckIndex() == -1)
                    return;
                if (mscriptRiverPage.GetButtonIndex() + 1 == (int)Global.QuestMode.FishRodShop)
                {
                    mMenuManager.PageVisible(false);
                    Global.MenuSence = (int)Global.MenuState.Shop;
                    mMenuManager.SetSelectSence(false);
                    mMenuManager.PageVisible(true);
                    Global.checkPoint = (int)Global.QuestMode.FishRodShop;
                }
                else
                {
                    mMenuManager.SetFishLoading(true);
                    CheckPointSence(mscriptRiverPage.GetButtonIndex() + 1);
                }
                break;
            case (int)GameSence.Ocean:
                if (mscriptOceanPage.GetButtonCheckIndex() == -1)
                    return;
                if (mscriptOceanPage.GetButtonIndex() + 1 == (int)Global.QuestMode.FishRodShop)
                {
                    mMenuManager.PageVisible(false);
                    Global.MenuSence = (int)Global.MenuState.Shop;
                    mMenuManager.SetSelectSence(false);
                    mMenuManager.PageVisible(true);
                    Global.checkPoint = (int)Global.QuestMode.FishRodShop;
                }
                else
                {
                    mMenuManager.SetFishLoading(true);
                    CheckPointSence(mscriptOceanPage.GetButtonIndex() + 1);
                }
                break;
        }
    }

    //-----------------
    //  Return
    //-----------------
    public void Key2()
    {
        // Back key. On the area list it only recenters the list. On a checkpoint page it hides
        // that area's panel, returns MenuSence to Select, reshows the list with locks refreshed,
        // clears checkPoint to -1 and highlights the area just left. Other MenuSence values do
        // nothing.
        switch (Global.MenuSence)
        {
            case (int)Global.MenuState.Select:
                mscriptSelectPage.SetCenter();
                break;
            case (int)Global.MenuState.CheckPoint:
                Global.MenuSence = (int)Global.MenuState.Select;
                switch (Global.gameSence)
                {
                    case (int)GameSence.Harbor:
                        Harbor.SetActive(false);
                        break;
                    case (int)GameSence.Lake:
                        Lake.SetActive(false);
                        break;
                    case (int)GameSence.River:
                        River.SetActive(false);
                        break;
                    case (int)GameSence.Ocean:
                        Ocean.SetActive(false);
                        break;
                }
                SelectSence(true);
                SelectPage.SetActive(true);
                Global.checkPoint = -1;
                SelectOnButton();
                break;
        }
    }

   

    //----------------------
    //   Arrow
    //----------------------

    public void SelectArrow(int direction){
		// Direction 2 means next and any other value previous, as in the other menus.
		if (direction == 2) {
			mscriptSelectPage.NextButton ();
		} else {
			mscriptSelectPage.PrevButton ();
		}
	}
	/// <summary>
	/// Moves within the current area's checkpoint page using the SetIndex variants; a gameSence
	/// outside the four areas ignores the arrow.
	/// </summary>
	public void GamePageArrow(int direction){
		switch (Global.gameSence) {
		case (int)GameSence.Harbor:
			if (direction == 2) {
				mscriptHarborPage.NextButtonSetIndex ();
			} else {
				mscriptHarborPage.PrevButtonSetIndex ();
			}
			break;
		case (int)GameSence.Lake:
			if (direction == 2) {
				mscriptLakePage.NextButtonSetIndex ();
			} else {
				mscriptLakePage.PrevButtonSetIndex ();
			}
			break;
		case (int)GameSence.River:
			if (direction == 2) {
				mscriptRiverPage.NextButtonSetIndex ();
			} else {
				mscriptRiverPage.PrevButtonSetIndex ();
			}
			break;
		case (int)GameSence.Ocean:
			if (direction == 2) {
				mscriptOceanPage.NextButtonSetIndex ();
			} else {
				mscriptOceanPage.PrevButtonSetIndex ();
			}
			break;
		}
	}


/// <summary>
/// Loads the scene for Global.gameSence and a checkpoint from 1 to 5; for example, Lake with 3
/// loads Scene_Lake_C03. First it sets VRAngle, has ReadData set up data for the area, recenters
/// the head view and stores the head orientation in Global.Rot. An unknown area or checkpoint loads
/// nothing, yet checkPoint is still stored. Storing it after LoadScene still takes effect because
/// Unity finishes LoadScene on the next frame.
/// </summary>
public static void CheckPointSence(int checkpoint){

        Global.VRAngle = true;
        ReadData.Instance.SetGameData(Global.gameSence);

        GvrViewer.Instance.Recenter();
        Global.Rot = GvrViewer.Instance.HeadPose.Orientation;
        Debug.Log("Sence Selcet  CheckPoint: " + checkpoint);
        switch (Global.gameSence){
		case (int)GameSence.Harbor:
			switch (checkpoint){
			case 1:
				SceneManager.LoadScene("Scene_Horbor_C01");
				break;
			case 2:
				SceneManager.LoadScene("Scene_Horbor_C02");
				break;
			case 3:
				SceneManager.LoadScene("Scene_Horbor_C03");
				break;
			case 4:
				SceneManager.LoadScene("Scene_Horbor_C04");
				break;
			case 5:
				SceneManager.LoadScene("Scene_Horbor_C05");
				break;
			}
			break;
		case (int)GameSence.Lake:
			switch (checkpoint){
			case 1:
				SceneManager.LoadScene("Scene_Lake_C01");
				break;
			case 2:
				SceneManager.LoadScene("Scene_Lake_C02");
				break;
			case 3:
				SceneManager.LoadScene("Scene_Lake_C03");
				break;
			case 4:
				SceneManager.LoadScene("Scene_Lake_C04");
				break;
			case 5:
				SceneManager.LoadScene("Scene_Lake_C05");
				break;
			}
			break;
		case (int)GameSence.River:
			switch (checkpoint){
			case 1:
				SceneManager.LoadScene("Scene_River_C01");
				break;
			case 2:
				SceneManager.LoadScene("Scene_River_C02");
				break;
			case 3:
				SceneManager.LoadScene("Scene_River_C03");
				break;
			case 4:
				SceneManager.LoadScene("Scene_River_C04");
				break;
			case 5:
				SceneManager.LoadScene("Scene_River_C05");
				break;
			}
			break;
		case (int)GameSence.Ocean:
			switch (checkpoint){
			case 1:
				SceneManager.LoadScene("Scene_Ocean_C01");
				break;
			case 2:
				SceneManager.LoadScene("Scene_Ocean_C02");
				break;
			case 3:
				SceneManager.LoadScene("Scene_Ocean_C03");
				break;
			case 4:
				SceneManager.LoadScene("Scene_Ocean_C04");
				break;
			case 5:
				SceneManager.LoadScene("Scene_Ocean_C05");
				break;
			}
			break;
		}
		Global.checkPoint = checkpoint;
	}

    /// <summary>
    /// Returns 1 for every input, so every area counts as unlocked; callers treat 0 as locked.
    /// </summary>
    public int CheckSenceLock(int chose)
    {
        return 1;
    }

    /// <summary>
    /// Resets an area's checkpoint page with setButtonCheckIndex(1, 0), OnButton(0) and
    /// SetButtonNotLock(6), then calls setButtonCheckIndex(5, 0) on Main. Harbor's branch names
    /// mscriptHarborPage directly, which every caller also passes as Main for Harbor. When
    /// gameSence matches no area, only the last call runs.
    /// </summary>
    public void CheckScenceGame(ButtonMove Main){
		switch (Global.gameSence) {
		case (int)GameSence.Harbor:
			mscriptHarborPage.setButtonCheckIndex (1, 0);
			mscriptHarborPage.OnButton(0);
			mscriptHarborPage.SetButtonNotLock (6);
			break;
		case (int)GameSence.Lake:
			Main.setButtonCheckIndex (1, 0);
			Main.OnButton(0);
			Main.SetButtonNotLock (6);
			break;
		case (int)GameSence.River:
			Main.setButtonCheckIndex (1, 0);
			Main.OnButton(0);
			Main.SetButtonNotLock (6);
			break;
		case (int)GameSence.Ocean:
			Main.setButtonCheckIndex (1, 0);
			Main.OnButton(0);
			Main.SetButtonNotLock (6);
			break;
		}

		Main.setButtonCheckIndex (5, 0);
	}
	/// <summary>
	/// Moves to the next checkpoint and loads it. At QuestMode.LastCheckPoint it moves to the next
	/// area at checkpoint 1, except from Ocean, where it returns without loading. Otherwise it adds
	/// one: River checkpoint 2 becomes 3 and loads Scene_River_C03.
	/// </summary>
	public static void CheckLocation(){
		if (Global.checkPoint == (int)Global.QuestMode.LastCheckPoint) {
			switch (Global.gameSence) {
			case (int)GameSence.Harbor:
				Global.gameSence = (int)GameSence.Lake;
				break;
			case (int)GameSence.Lake:
				Global.gameSence = (int)GameSence.River;
				break;
			case (int)GameSence.River:
				Global.gameSence = (int)GameSence.Ocean;
				break;
			case (int)GameSence.Ocean:
				return;
			}
			Global.checkPoint = 1;
		}
		else{
			Global.checkPoint ++;
		}

		Debug.Log ("CheckLocationCheckLocation: Sence "+ Global.gameSence +"  checkPoint:"+Global.checkPoint);
		CheckPointSence (Global.checkPoint);
	}
}
