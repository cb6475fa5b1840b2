/*
 * Runs the in-game pause menu and its equipment submenu. InitalGameSettingManager opens it: it
 * slows time to near zero, sets Global.Pause and hides the quest, tip, tension and result UI. Key2
 * reverses this and, during a fish fight, hands unpausing to GameUIWord's countdown. Input arrives
 * through Key1Manager, Key2 and PauseSettingArrow, and Sence routes each to the pause list or,
 * once EQUIPMENT is chosen, to the MenuShop page picked by Global.MenuSence. SetTensionManager
 * must be called before Key2 resumes play.
 */
using UnityEngine;
using VRFishingGameKit.Area;
using VRFishingGameKit.FishRod;
using VRFishingGameKit.Tesion;
using UnityEngine.UI;

public class GameSettingManager : MonoBehaviour
{

    [SerializeField] private GameObject mPause;
    [SerializeField] private GameObject mEquipmentPanel;

    /// <summary>
    /// Highlight cursor for the pause list; its index is matched against GameSettingEnum.
    /// </summary>
    [SerializeField] private ButtonMove Pause;
    [SerializeField] private MenuShop EquipmentPanel;
    [SerializeField] private Image Equipments;
    [SerializeField] private Text QuestText;
   


    public static GameSettingManager Instance;


    /// <summary>
    /// 0 while the pause list receives input, 1 while the equipment panel receives it.
    /// </summary>
    private int Sence;


    private TensionManager mTensionManager;


    enum GameSettingEnum
    {
        resume = 0,
        EQUIPMENT,
        QUIT

    };



	private void Awake()
	{
        Instance = this;
	}


	// Use this for initialization
	void Start () {
	
            mPause.SetActive(false);    
			mEquipmentPanel.SetActive(false);
            EquipmentPanel.SetGameSettingManager(this);
	}



    public void SetTensionManager(TensionManager temp)
    {
        mTensionManager = temp;
    }


    public void InitalGameSettingHighLight()
    {
        Pause.OnButton(0);
    }

    public void CheckReconnect(bool visible)
    {
        gameObject.SetActive(visible);
    }

    public void InitalGameSettingManager()
    {
        // Slows time to a tiny nonzero scale instead of stopping it; Global.Pause carries the
        // paused state for other scripts.
        Time.timeScale = 0.0001f;
        Global.Pause = true;
        gameObject.SetActive(true);
        Sence = 0;
        PauseSetting(true);
		
		if(FishRodManger.Instance != null)
		{
			// The equipment entry is shown at half opacity while a cast or fight is under way.
			if(FishRodManger.Instance.GameSenceState ==FishRodManger.GameSence.FishFight || FishRodManger.Instance.GameSenceState ==FishRodManger.GameSence.ThrowFishingRod ){
				Equipments.color = new Color(1, 1, 1, 0.5f);
			}else{
				Equipments.color = Color.white;	
			}
		}

        // Each of these is hidden while paused and shown again by Key2.
        if (QuestManger.Instance != null)
        {
            QuestManger.Instance.SetPauseOrReconnect(false);
        }

        if (GameUIWord.Instance != null)
        {
            GameUIWord.Instance.SetPauseOrReconnect(false);
        }

        if (GameTensionMeter.Instance != null)
        {
            GameTensionMeter.Instance.SetPauseOrReconnect(false);
        }

        if (GameFishResult.Instance != null)
        {
            GameFishResult.Instance.SetPauseOrReconnect(false);
        }
    }


    public void PauseSetting(bool visible)
    {
        mPause.SetActive(visible);
        if (visible)
        {
            InitalGameSettingHighLight();
            // The quest summary is refreshed each time the pause list opens.
            QuestText.text = ReadData.Instance.QuestMiniText();
        }
    }

    /// <summary>
    /// Returns from the equipment panel to the pause list.
    /// </summary>
    public void RebackGameSetting()
    {
        Sence = 0;
        PauseSetting(true);
        EquipmentPanel.Page1PanelSence(false);
        mEquipmentPanel.SetActive(false);

    }

    public void Key1Manager()
    {
        Debug.Log("Key1Manager");
        // Sence values other than 0 and 1 ignore the key.
        switch (Sence)
        {
            case 0:
                Key1Pause();
                break;
            case 1:
                Key1EQUIPMENT();
                break;
        }
    }

    public void Key1Pause()
    {
        switch (Pause.GetButtonIndex())
        {
            case (int)GameSettingEnum.resume:
                // Choosing resume runs the same path as Key2.
                this.Key2();
                break;
            case (int)GameSettingEnum.EQUIPMENT:
                // Enters the equipment panel on its shop page: Sence 1 redirects later input
                // there, and the pause list is hidden.
                Global.MenuSence = (int)Global.MenuState.Shop;

                Sence = 1;
                mEquipmentPanel.SetActive(true);
                this.EquipmentPanel.Page1PanelSence(true);
                this.EquipmentPanel.Page2FishRodPanelSence(false);

                this.EquipmentPanel.Page3BaitPanelSence(false);
                this.EquipmentPanel.InitalPage1PanelHighLight();
                PauseSetting(false);

                break;

            case (int)GameSettingEnum.QUIT:
                Global.VRAngle = false;
                ConnctLoding.Instance.SetLoadingPage(true);
                // Time scale is restored before loading MainMenu so the next scene does not start
                // near-frozen.
                Time.timeScale = 1;
                UnityEngine.SceneManagement.SceneManager.LoadScene("MainMenu");
                Global.Pause = false;
                Debug.Log("GameLoding:MainMenu");
                break;
        }
    }


    public void Key1EQUIPMENT()
    {
        Debug.Log(" Key1EQUIPMENT");
        // Global.MenuSence picks which equipment page receives the confirm key.
        switch (Global.MenuSence)
        {
            case (int)Global.MenuState.Shop:
                Debug.Log(" Key1EQUIPMENT Shoping");
                this.EquipmentPanel.Key1Page1Shop();
                break;
            case (int)Global.MenuState.Rod:
                Debug.Log(" Key1EQUIPMENT ShopingRod");
                this.EquipmentPanel.Key1Page2RodEquip();
                break;
            case (int)Global.MenuState.Bait:
                this.EquipmentPanel.Key1Page3BaitEquip();
                break;
        }
    }




    public void Key1SETTING()
    {


    }

    public void Key2()
    {
        switch (Sence)
        {
            case 0:
                Debug.Log("Key2false");
                // Resume: hides this menu and restores each game UI object hidden on opening.
                PauseSetting(false);
                gameObject.SetActive(false);
                mTensionManager.GameUIChose(1);
                // Passing true sets the alarm volume to 0.
                GameTensionMeter.Instance.SetSoundVisible(true);

                if (QuestManger.Instance != null && FishRodManger.Instance != null)
                {
                    QuestManger.Instance.SetPauseOrReconnect(true);
                }

                if (GameUIWord.Instance != null)
                {
                    GameUIWord.Instance.SetPauseOrReconnect(true);

                    // Mid-fight, Global.Pause stays set until GoSecond's countdown ends; otherwise
                    // play resumes at once.
                    if (FishRodManger.Instance.GameSenceState == FishRodManger.GameSence.FishFight)
                    {
                        GameUIWord.Instance.GoSecond();
                    }
                    else
                    {
                        Global.Pause = false;
                    }
                }
                else
                {
                    Time.timeScale = 1;
                    Global.Pause = false;
                }

                if (GameTensionMeter.Instance != null)
                {
                    GameTensionMeter.Instance.SetPauseOrReconnect(true);
                }

                if (GameFishResult.Instance != null)
                {
                    GameFishResult.Instance.SetPauseOrReconnect(true);
                }

                // Time scale returns to 1 after the countdown is scheduled; Invoke delays use
                // scaled time, so the countdown runs at normal speed.
                Time.timeScale = 1;
                break;
            case 1:
                // In the equipment panel, Key2 is passed on to the shop panel.
                this.EquipmentPanel.Key2Shop();
                break;
        }
    }


    public void PauseSettingArrow(int direction)
    {
        switch (Sence)
        {
            case 0:
                PauseArrow(direction);
                break;
            case 1:
                EQUIPMENTArrow(direction);
                break;
        }
    }

    public void PauseArrow(int direction)
    {
        // Direction 2 moves to the next button, and any other value moves to the previous one;
        // during a cast or fight the button images are adjusted first.
        if (direction == 2)
        {
            if (FishRodManger.Instance.GameSenceState == FishRodManger.GameSence.FishFight || FishRodManger.Instance.GameSenceState == FishRodManger.GameSence.ThrowFishingRod)
            {
                Pause.SetCheckButtonImage(0, 2);
            }
            Pause.NextButton();
        }
        else
        {
            if (FishRodManger.Instance.GameSenceState == FishRodManger.GameSence.FishFight || FishRodManger.Instance.GameSenceState == FishRodManger.GameSence.ThrowFishingRod)
            {
                Pause.SetCheckButtonImage(2, 1);
            }
            Pause.PrevButton();
        }
    }
    public void EQUIPMENTArrow(int direction)
    {
        switch (Global.MenuSence)
        {
            case (int)Global.MenuState.Shop:
                this.EquipmentPanel.Page1Arrow(direction);
                break;
            case (int)Global.MenuState.Rod:
                this.EquipmentPanel.Page2RodArrow(direction);
                break;
            case (int)Global.MenuState.Bait:
                this.EquipmentPanel.Page3BaitArrow(direction);
                break;
        }
    }

    public void SETTINGArrow(int direction)
    {
    }






}
