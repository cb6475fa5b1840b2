/*
 * Drives the shop menu's three pages: a top page whose buttons choose rod, bait or back, and two
 * MenuEquiped panels for rods and baits. Input arrives through the Key1, Key2 and arrow methods.
 * The shared Global.MenuSence value records which page is showing, so Key2Shop knows how to step
 * back. Before backing out of the top page, the owner must hand in a MenuManager or a
 * GameSettingManager through the setters, because Key2Shop leaves the shop through whichever one
 * is set.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using VRFishingGameKit;
using VRFishingGameKit.Fish;
using VRFishingGameKit.FishRod;
using VRFishingGameKit.FishRodActionState;
using VRFishingGameKit.Tesion;
using VRFishingGameKit.Lure;
using VRFishingGameKit.Targets;
using VRFishingGameKit.Audio;
using VRFishingGameKit.Utilities;
using UnityEngine.SceneManagement;
using UnityEngine.Events;

public class MenuShop : MonoBehaviour {

//------------------------------//
//       Select Shop Button     //
//------------------------------//
//Shop
private enum Page1ShopEnum{
	/// <summary>
	/// Values are compared with Page1Panel's button index, so this order must match the buttons: 0
	/// Rod, 1 Bait, 2 Back.
	/// </summary>
	Rod,
	Bait,
	Back,
};
/// <summary>
/// The mPage* fields are the panel GameObjects that get shown or hidden; the Page* fields below are
/// the scripts on them that handle highlighting and input.
/// </summary>
[SerializeField] private GameObject mPage1Panel;
[SerializeField] private GameObject mPage2FishRodPanel;

[SerializeField] private GameObject mPage3BaitPanel;
[SerializeField] private ButtonMove Page1Panel;

[SerializeField] private MenuEquiped Page2FishRodPanel;

[SerializeField] private MenuEquiped Page3BaitPanel;

private MenuManager mMenuManager;
private GameSettingManager mGameSettingManager;

/// <summary>
/// Puts the highlight back on button 0 (Rod) each time the top page is shown again from a sub-page.
/// </summary>
public void InitalPage1PanelHighLight(){
	Page1Panel.OnButton(0);
}

public void SetMenuManager(MenuManager temp){
	mMenuManager = temp;
}

public void SetGameSettingManager(GameSettingManager temp){
	mGameSettingManager = temp;
}

public void Page1PanelSence(bool visible){
	mPage1Panel.SetActive(visible);
}

public void Page2FishRodPanelSence(bool visible){
	mPage2FishRodPanel.SetActive(visible);
}

public void Page3BaitPanelSence(bool visible){
	mPage3BaitPanel.SetActive(visible);
}

/// <summary>
/// Passing false does nothing; only true is forwarded to both panels' SetSavaData.
/// </summary>
public void SavaData(bool temp){
	if(temp){
		Page2FishRodPanel.SetSavaData(true);
		Page3BaitPanel.SetSavaData(true);
	}
}

/// <summary>
/// Acts on the highlighted top-page button. Rod or Bait sets Global.MenuSence so later Key2Shop
/// calls know which sub-page is open, then swaps the pages. Back takes the same path as the back
/// key.
/// </summary>
public void Key1Page1Shop(){
	switch (Page1Panel.GetButtonIndex ()) {
	case (int)Page1ShopEnum.Rod:
        Global.MenuSence = (int)Global.MenuState.Rod;
        mPage1Panel.SetActive(false);
        mPage2FishRodPanel.SetActive(true);
		Debug.Log("    mPage2FishRodPanel:"+mPage2FishRodPanel);
		// The rod panel gets index 0: SetIMenuEquiped when a FishRodManger instance exists,
		// InitalMenuEquiped otherwise.
		if (FishRodManger.Instance != null)
		Page2FishRodPanel.SetIMenuEquiped(0);
		else
		Page2FishRodPanel.InitalMenuEquiped(0);
		break;
	case (int)Page1ShopEnum.Bait:
        Global.MenuSence=(int)Global.MenuState.Bait;
		mPage1Panel.SetActive(false);
		mPage3BaitPanel.SetActive(true);
		// Same branch as the rod page, but with index 1 for baits.
		if (FishRodManger.Instance != null)
		Page3BaitPanel.SetIMenuEquiped(1);
		else
		Page3BaitPanel.InitalMenuEquiped(1);
		break;
	case (int)Page1ShopEnum.Back:
		Key2Shop();
		break;
	}
}

/// <summary>
/// Key1 and Key1Equipment are forwarded unchanged; the panels decide what each one does.
/// </summary>
public void Key1Page2Rod(){
	Page2FishRodPanel.Key1();
}

public void Key1Page3Bait(){
	Page3BaitPanel.Key1();
}

public void Key1Page2RodEquip(){
	Debug.Log("    Key1Page2RodEquip: Key1 ");
	Page2FishRodPanel.Key1Equipment();
}

public void Key1Page3BaitEquip(){
	Page3BaitPanel.Key1Equipment();
}

/// <summary>
/// Back key for the whole shop, chosen by Global.MenuSence. From the top page with a MenuManager,
/// it returns to the checkpoint page when Global.checkPoint equals QuestMode.FishRodShop (set by
/// SelecttSence.Key1CheckPoint), else to the main menu. Without a MenuManager it calls
/// RebackGameSetting. With neither manager set, nothing happens.
/// </summary>
public void Key2Shop(){
	switch (Global.MenuSence) {
	case (int)Global.MenuState.Shop:
        if (mMenuManager != null) {
            if (Global.checkPoint == (int)Global.QuestMode.FishRodShop) {
                Global.MenuSence = (int)Global.MenuState.CheckPoint;
                mMenuManager.SetSelectSence(true);
            } else {
                // PageVisible(false) runs while the state is still Shop and PageVisible(true)
                // after it becomes MainMenu; keep this order.
                mMenuManager.PageVisible(false);
                Global.MenuSence = (int)Global.MenuState.MainMenu;
                mMenuManager.PageVisible(true);
            }
        } else if (mGameSettingManager != null) {
            mGameSettingManager.RebackGameSetting();
        }
		break;
	case (int)Global.MenuState.Rod:
		// The shop returns to the top page only when the panel reports sub-page 0. Key2 is
		// forwarded to the panel in both cases, so a deeper sub-page handles its own back step.
		if(Page2FishRodPanel.GetSencePage() == 0 ) {
            mPage2FishRodPanel.SetActive(false);
            mPage1Panel.SetActive(true);
            Global.MenuSence = (int)Global.MenuState.Shop;
			InitalPage1PanelHighLight();
		}
		Page2FishRodPanel.Key2();
		break;
	case (int)Global.MenuState.Bait:
		if(Page3BaitPanel.GetSencePage() == 0 ) {
			mPage3BaitPanel.SetActive(false);
			mPage1Panel.SetActive(true);
			Global.MenuSence = (int)Global.MenuState.Shop;
			InitalPage1PanelHighLight();
		}
        Page3BaitPanel.Key2();
		break;
	}
}

/// <summary>
/// Direction 2 moves to the next button and any other value to the previous one; the two panel
/// arrow methods below follow the same rule.
/// </summary>
public void Page1Arrow(int direction){
	if (direction == 2) {
		Page1Panel.NextButton ();
	} else {
		Page1Panel.PrevButton ();
	}
}

public void Page2RodArrow(int direction){
	if (direction == 2) {
		Page2FishRodPanel.NextArrow ();
	} else {
		Page2FishRodPanel.PrevArrow ();
	}
}
public void Page3BaitArrow(int direction){
	if (direction == 2) {
		Page3BaitPanel.NextArrow ();
	} else {
		Page3BaitPanel.PrevArrow ();
	}
}

}
