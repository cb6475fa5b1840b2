/*
 * Drives the line-tension bar, the distance readout and the overload alarm during a fight.
 * SetFillAmount sets a target that Update moves the bar toward while the meter is shown.
 * SetRedTesion tints the bar and starts or stops a looping alarm and vibration. SetPullNow
 * switches FishRodManger's scene state and the pull tip in GameUIWord.
 */
using UnityEngine;
using UnityEngine.UI;
using VRFishingGameKit.FishRod;

public class GameTensionMeter : MonoBehaviour
{
    [SerializeField] private Image Tm2Bar;
    [SerializeField] private GameObject TesionMeter;
    [SerializeField] private GameObject Distance;
    [SerializeField] private Text DistanceText;
    public static GameTensionMeter Instance;
    private SetAudio sound;

    /// <summary>
    /// Target fill for the bar, capped at 1 by SetFillAmount.
    /// </summary>
    private float MaxValue;
    private bool FillAmountClick;
    private float direction;


    private void Awake()
    {

        Instance = this;
    }


    // Use this for initialization
    void Start()
    {
        SetTesion(false);
    }

    // Update is called once per frame
    void Update()
    {

        if (FillAmountClick)
        {
            // With t = deltaTime * 1000, t is about 16 at 60 fps, and Mathf.Lerp clamps it to 1,
            // so the bar reaches MaxValue in one frame; only very small frame deltas make it
            // glide.
            Tm2Bar.fillAmount = Mathf.Lerp(Tm2Bar.fillAmount, MaxValue, Time.deltaTime*1000);
        }

    }


    public void SetPauseOrReconnect(bool Visible)
    {
        gameObject.SetActive(Visible);
    }

    void FixedUpdate()
    {
    }



    public void InitalDistance(bool visible,float dis)
	{

		Distance.SetActive (visible);
		SetDistance (dis);
		
	}
	public void SetTesion(bool visible)
	{
        // Snaps the bar to the current target before showing or hiding it.
        Tm2Bar.fillAmount = MaxValue;
        this.FillAmountClick = visible;
        TesionMeter.SetActive(visible);
        Distance.SetActive(visible);
	}

    public void SetDistance(float dis)
    {
        if (Distance.activeSelf)
        {
            // The format 00.00 pads to two whole digits: 3.5 shows as 03.50.
            DistanceText.text = dis.ToString("00.00");

        }
    }



    public void SetFillAmount(float temp)
    {
        // Only the upper bound is capped here.
        if (temp >= 1)
        {
            temp = 1;
        }
        MaxValue = temp;
    }

    public float GetFillAmount()
    {
        return Tm2Bar.fillAmount;
    }


    public void SetRedTesion(bool visible)
    {
        if (visible)
        {
            Tm2Bar.color = new Color(1, 0.5f, 0.5f);

            // The null check means one alarm loop and one vibration start per red period.
            if (sound == null)
            {
                sound = SoundPlay.Instance.CreateLoopAudio("UI/Alarm", Global.WorldVoiceVol);
                PluginButton.Vibrates();
            }
        }
        else
        {
            Tm2Bar.color = new Color(1, 1, 1);

            if (sound != null)
            {
                PluginButton.closeVibrates();
                sound.Delete();
                Destroy(sound);
            }
        }
    }


    public void SetPullNow(bool visible, bool  pullPicture)
    {
        if (FishRodManger.Instance == null)
        {
            return;
        }
        if (visible)
        {
            FishRodManger.Instance.GameSenceState = FishRodManger.GameSence.PullNow;
            GameUIWord.Instance.setTipWordPull(true, pullPicture,(int)tipWord.PullNow);
        }
        else
        {
            if (FishRodManger.Instance.Tutorial)
            {
                // Ending the pull prompt returns to hand landing in the tutorial, and to the fight
                // otherwise.
                FishRodManger.Instance.GameSenceState = FishRodManger.GameSence.LandCrapByHand;
            }
            else
            {
                FishRodManger.Instance.GameSenceState = FishRodManger.GameSence.FishFight;
            }

            GameUIWord.Instance.SetTipWord(false, (int)tipWord.PullNow);
        }
    }

    public int GetSound()
    {
        // Returns 1 while the alarm loop exists, else 0.
        if (sound == null)
        {
            return 0;
        }
        return 1;
    }
    public void SetSoundVisible(bool visible){
        if (sound != null)
        {
            // true mutes the alarm; false restores Global.WorldVoiceVol.
            if (visible)
            {
                Debug.Log("######SetSoundVisible TimePause");
                sound.Set_Vol(0);
            }
            else
            {
                Debug.Log("SetSoundVisible Play");
                sound.Set_Vol(Global.WorldVoiceVol);
            }
        }
        
    }

}
