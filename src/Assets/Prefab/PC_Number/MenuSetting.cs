/*
 * Runs the settings menu and its reel-hand and background-music pages; each is a ButtonMove list
 * whose index is matched against the enums below. Key1Setting opens a sub-page and sets
 * Global.MenuSence to Fishrod or Sound, so MenuManager routes later keys there. It also colours
 * the label of the current choice. Key1Fishrod and Key1Sound write Global.FishHand or
 * Global.MusicClick and move that colour. Key2, and the Back entries that call it, return from a
 * sub-page to Settings, or from Settings to the main menu through MenuManager.PageVisible.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class MenuSetting : MonoBehaviour {
    [SerializeField]
    GameObject mSetting = null;
    [SerializeField]
    GameObject mFishrod = null;
    [SerializeField]
    GameObject mSound = null;
    [SerializeField]
    ButtonMove Setting = null;
    [SerializeField]
    ButtonMove Fishrod = null;
    [SerializeField]
    ButtonMove Sound = null;
    [SerializeField]
    Text MusicOff = null;
    [SerializeField]
    Text MusicOn = null;
    [SerializeField]
    Text RightHand = null;
    [SerializeField]
    Text LeftHand = null;

    /// <summary>
    /// Set by SetMenuManager from MenuManager.Start; it is used only when leaving Settings for the
    /// main menu.
    /// </summary>
    MenuManager mMenuManager;
    /// <summary>
    /// Button indices of the Setting list: 0 RodSetting, 1 Sound, 2 Back.
    /// </summary>
    enum SettingPage
    {
        RodSetting,
        Sound,
        Back
    }
    enum ChoseScreenPage
    {
        VR,
        FullScreen,
        Back
    }
    /// <summary>
    /// Fishrod list order is left hand first, so index 0 is LeftHandReel.
    /// </summary>
    enum ChoseFishrodPage
    {
        LeftHandReel,
        RightHandReel,
        Back
    }

    enum ChoseSoundPage
    {
        BackgroundOn,
        BackgroundOff,
        Back
    }

    public void InitalSettingMenu () {
        Setting.OnButton (0);
    }
    public void InitalFishrodMenu () {
        Fishrod.OnButton (0);
    }
    /// <summary>
    /// Highlights button 0 of the Setting list, the same call as InitalSettingMenu.
    /// </summary>
    public void InitalScreenMenu () {
        Setting.OnButton (0);
    }
    public void InitalSoundMenu () {
        Sound.OnButton (0);
    }

 

    public void SetMenuManager (MenuManager temp) {
        mMenuManager = temp;
    }

    public void SettingSence (bool visible) {
        mSetting.SetActive (visible);

    }
    public void FishrodSence (bool visible) {
        mFishrod.SetActive (visible);

    }
    public void SoundSence (bool visible) {
        mSound.SetActive (visible);

    }

    /// <summary>
    /// ButtonPress runs before the index is read.
    /// </summary>
    public void Key1Setting () {

        Setting.ButtonPress ();
        switch (Setting.GetButtonIndex ()) {
            case (int) SettingPage.RodSetting:
                mSetting.SetActive (false);
                Global.MenuSence = (int) Global.MenuState.Fishrod;
                mFishrod.SetActive (true);
                InitalFishrodMenu ();
                // The non-white colour marks the saved hand, so the page opens showing the current
                // choice; the other label is reset to white.
                if (Global.FishHand == (int) Global.ReelMode.RightHand) {
                    RightHand.color = new Color (0.95f, 0.625f, 0.133f);
                    LeftHand.color = Color.white;
                } else {
                    RightHand.color = Color.white;
                    LeftHand.color = new Color (0.95f, 0.625f, 0.133f);
                }

                break;

            case (int) SettingPage.Sound:
                mSetting.SetActive (false);
                Global.MenuSence = (int) Global.MenuState.Sound;
                mSound.SetActive (true);
                InitalSoundMenu ();
                // Same marking for music, taken from Global.MusicClick as loaded by
                // MenuManager.SetPlayerPrefs.
                if (Global.MusicClick) {
                    MusicOn.color = new Color (0.95f, 0.625f, 0.133f);
                    MusicOff.color = Color.white;
                } else {
                    MusicOn.color = Color.white;
                    MusicOff.color = new Color (0.95f, 0.625f, 0.133f);
                }

                break;
            // Closes Settings while the state is still Setting, switches to MainMenu, then opens
            // it; this is the same order Key2 uses.
            case (int) SettingPage.Back:
                Debug.Log ("Back:  " + Global.MenuSence);
                mMenuManager.PageVisible (false);
                Global.MenuSence = (int) Global.MenuState.MainMenu;
                mMenuManager.PageVisible (true);
                break;
        }
    }

    public void Key1Fishrod () {

        // The choice takes effect at once in Global.FishHand, and only the label colours change;
        // the page stays open until Back.
        switch (Fishrod.GetButtonIndex ()) {
            case (int) ChoseFishrodPage.RightHandReel:
                Global.FishHand = (int) Global.ReelMode.RightHand;
                RightHand.color = new Color (0.95f, 0.625f, 0.133f);
                LeftHand.color = Color.white;
                break;

            case (int) ChoseFishrodPage.LeftHandReel:
                Global.FishHand = (int) Global.ReelMode.LeftHand;
                RightHand.color = Color.white;
                LeftHand.color = new Color (0.95f, 0.625f, 0.133f);
                break;

            case (int) ChoseFishrodPage.Back:
                Key2 ();
                break;
        }
    }

    public void Key1Sound () {

        // Only Global.MusicClick is written here; this method does not touch PlayerPrefs.
        switch (Sound.GetButtonIndex ()) {
            case (int) ChoseSoundPage.BackgroundOn:
                Global.MusicClick = true;
                MusicOn.color = new Color (0.95f, 0.625f, 0.133f);
                MusicOff.color = Color.white;
                break;

            case (int) ChoseSoundPage.BackgroundOff:
                Global.MusicClick = false;
                MusicOn.color = Color.white;
                MusicOff.color = new Color (0.95f, 0.625f, 0.133f);
                break;

            case (int) ChoseSoundPage.Back:
                Key2 ();
                break;
        }
    }

    /// <summary>
    /// Fishrod and Sound go back to the Settings page with button 0 highlighted, not the entry that
    /// opened them.
    /// </summary>
    public void Key2 () {
        switch (Global.MenuSence) {
            case (int) Global.MenuState.Setting:
                mMenuManager.PageVisible (false);
                Global.MenuSence = (int) Global.MenuState.MainMenu;
                mMenuManager.PageVisible (true);
                break;

            case (int) Global.MenuState.Fishrod:
                mFishrod.SetActive (false);
                Global.MenuSence = (int) Global.MenuState.Setting;
                mSetting.SetActive (true);
                InitalSettingMenu ();

                break;
            case (int) Global.MenuState.Sound:
                mSound.SetActive (false);
                Global.MenuSence = (int) Global.MenuState.Setting;
                mSetting.SetActive (true);
                InitalSettingMenu ();
                break;
        }
    }
    /// <summary>
    /// The arrow methods move to the next button for direction 2 and to the previous one for any
    /// other value; MenuManager passes 1 for up and 2 for down.
    /// </summary>
    public void SettingArrow (int direction) {
        if (direction == 2) {
            Setting.NextButton ();
        } else {
            Setting.PrevButton ();
        }

    }
    public void FishrodArrow (int direction) {
        if (direction == 2) {
            Fishrod.NextButton ();
        } else {
            Fishrod.PrevButton ();
        }

    }
    public void SoundArrow (int direction) {
        if (direction == 2) {
            Sound.NextButton ();
        } else {
            Sound.PrevButton ();
        }
    }
}
