/*
 * Shows the result card for a landed catch. It spawns the caught model under FishPoint, fills in
 * name, price, weight, length and star rating, adds the price to Global.TotalMoney and updates
 * stored weight and length records. SetFishResultMenu opens the card from ReadData's current catch
 * and destroys the model on close. SetBubbleMoney must be called before SetFishInfo for a price
 * bonus to apply, since SetFishInfo resets it. CheckAdd and ChangeDown step through fish indices,
 * and other scripts hide the whole object or just the model through SetPauseOrReconnect and
 * SetFishVisible.
 */
using UnityEngine;
using UnityEngine.UI;
using VRFishingGameKit.FishRod;

public class GameFishResult : MonoBehaviour
{
    [SerializeField] private GameObject Menu;
    [SerializeField] private Text FishName;
    [SerializeField] private Text PreviousRecordText;
    [SerializeField] private Text WeightText;
    [SerializeField] private Text ValueText;
    [SerializeField] private Text Size;
    [SerializeField] private GameObject FishPoint;
    [SerializeField] private Animator OKButton;
    [SerializeField] private GameObject NewCatchUI;
    [SerializeField] private GameObject NiceCatchUI;
    [SerializeField] private GameObject[] Stars;
    [SerializeField] private GameObject Picture;
    public static GameFishResult Instance;
    /// <summary>
    /// Model currently shown under FishPoint; it is destroyed before another is spawned or when the
    /// card closes.
    /// </summary>
    private GameObject Fish;
    /// <summary>
    /// Index browsed by CheckAdd and ChangeDown, kept in the range 0 to 33.
    /// </summary>
    private int temp;
    /// <summary>
    /// Price bonus code for the next SetFishInfo call: 1 doubles the price, 2 adds half, and any
    /// other value leaves it unchanged; it is set back to -1 after each use.
    /// </summary>
    public int bubble = -1;

    private void Awake()
    {
        Instance = this;
        // The card starts hidden; only SetFishResultMenu(true) shows it.
        Menu.SetActive(false);
    }

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void SetPauseOrReconnect(bool Visible)
    {
        gameObject.SetActive(Visible);
    }

    public void SetBubbleMoney(int temp)
    {
        this.bubble = temp;
    }

    public void SetFishResultMenu(bool visible)
    {
        if (visible)
        {
            SoundPlay.Instance.PlayMainSound("UI/Show_Fish");
            OKButton.StopPlayback();
            OKButton.Play("Highlighted");
            // Loads the current catch's index and type (1 for a fish, any other value for shoes)
            // from ReadData.
            SetFishInfo(ReadData.Instance.GetDataFish(), ReadData.Instance.GetDataFishType());

        }
        else
        {
            OKButton.StopPlayback();
            OKButton.Play("Pressed");
            SoundPlay.Instance.PlayMainSound("UI/Buttom_Pressed");
            Destroy(Fish);
        }

        Menu.SetActive(visible);
    }

    public void CheckAdd()
    {
        // Wraps forward: 33 goes to 0, and any other value adds one.
        if (33 <= temp)
        {
            temp = 0;
        }
        else
        {
            temp++;
        }
        Debug.Log(" CheckAdd temp:" + temp);
        if (Fish != null)
        {
            Destroy(Fish);
        }
        // Always shown as a fish; every step also runs SetFishInfo's price and record steps, so
        // Global.TotalMoney grows with each browse.
        this.SetFishInfo(temp, 1);

    }

    public void ChangeDown()
    {
        // Wraps backward: 0 goes to 33.
        if (temp == 0)
        {
            temp = 33;
        }
        else
        {
            temp--;
        }
        Debug.Log(" CheckAdd D:" + temp);
        if (Fish != null)
        {
            Destroy(Fish);
        }
        this.SetFishInfo(temp, 1);
    }

    /*****IMPORTANT using Fish type 
     * 1. Fish
     * 2. Shoes
     * */
    public void SetFishInfo(int num, int type)
    {


		SetFishVisible (true);
        if (type == 1)
        {

            Fish = ReadFishData.Instance.CreatFishGameObject(num);

            // Parented to FishPoint and given an identity local transform so the model sits
            // exactly at that anchor.
            Fish.transform.SetParent(FishPoint.transform);
            Fish.transform.localPosition = new Vector3(0, 0, 0);
            Fish.transform.localRotation = Quaternion.identity;
            Fish.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

            FishName.text = ReadFishData.Instance.GetFishData(num).Name;

            Debug.Log("bubble ==" + bubble);
            int value;
            // Example: a BasicPrice of 15 gives 30 with bubble 1, and 15 + 15/2 = 22 with bubble 2
            // because of integer division.
            if (bubble == 1)
            {
                value = ReadFishData.Instance.GetFishData(num).BasicPrice * 2;
            }
            else if (bubble == 2)
            {
                value = ReadFishData.Instance.GetFishData(num).BasicPrice + (ReadFishData.Instance.GetFishData(num).BasicPrice / 2);
            }
            else
            {
                value = ReadFishData.Instance.GetFishData(num).BasicPrice;
            }
            Global.TotalMoney += value;
            ValueText.text = value.ToString();
            // Reset so the bonus covers only this catch.
            bubble = -1;
            /******** Reocd Weight ***********/
            float Record = ReadData.Instance.GetFishWeightRecordValue(ReadFishData.Instance.GetFishData(num).FishNo);
            float Now = ReadData.Instance.GetFishWeightValue();
            string name = ReadFishData.Instance.GetFishData(num).FishNo;
            // A stored record of 0 means this species has no record yet, so the catch counts as
            // new and the current weight is shown as the record.
            if (Record == 0)
            {
                PreviousRecordText.text = ReadData.Instance.GetFishWeight();
                NewCatchUI.SetActive(true);
                NiceCatchUI.SetActive(false);
            }
            else if (Now - Record > 0)
            {
                // Heavier than the record: the current weight becomes the shown record.
                PreviousRecordText.text = ReadData.Instance.GetFishWeight();
                NewCatchUI.SetActive(false);
                NiceCatchUI.SetActive(true);
            }
            else
            {
                // Not heavier: the stored record stays on display.
                PreviousRecordText.text = ReadData.Instance.GetFishWeightRecord(name);
                NewCatchUI.SetActive(false);
                NiceCatchUI.SetActive(true);
            }

            /************ set new data ********/
            SaveReadData(name, float.Parse(ReadData.Instance.GetFishWeight()));


            /************ set new Record ********/
            if (Now - Record > 0 && !FishRodManger.Instance.Tutorial)
            {
                // Weight and length records are written only when the catch beats the record
                // outside the tutorial; a first catch with positive weight also qualifies, since
                // Record is 0.
                ReadData.Instance.SetFishWeightRecord(name, Now);
                int LenghtValue = ReadData.Instance.GetFishingLengthValue();
                ReadData.Instance.SetFishLengthRecord(name, LenghtValue);
            }
            SetStars(ReadData.Instance.GetFishStar());

            /******** Reocd Weight ***********/
        }
        else
        {
            Fish = ReadFishData.Instance.CreatShoseGameObject(num);

            Fish.transform.SetParent(FishPoint.transform);
            Fish.transform.localPosition = new Vector3(0, 0, 0);
            Fish.transform.localRotation = Quaternion.identity;
            Fish.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

            FishName.text = ReadFishData.Instance.GetShoseData(num).Name;

            int value;
            if (bubble == 1)
            {
                value = ReadFishData.Instance.GetShoseData(num).BasicPrice * 2;
            }
            else if (bubble == 2)
            {
                value = ReadFishData.Instance.GetShoseData(num).BasicPrice + (ReadFishData.Instance.GetShoseData(num).BasicPrice / 2);
            }
            else
            {
                value = ReadFishData.Instance.GetShoseData(num).BasicPrice;
            }

            Global.TotalMoney += value;
            ValueText.text = value.ToString();
            bubble = -1;
            // All shoes share one record under the PlayerPrefs key shoseWeight. The first one
            // shows 0 and stores its weight; later ones show the stored value and replace it when
            // equal or heavier.
            if (!PlayerPrefs.HasKey("shoseWeight"))
            {
                PreviousRecordText.text = "0";
                PlayerPrefs.SetFloat("shoseWeight", float.Parse(ReadData.Instance.GetFishWeight()));
            }
            else
            {
                PreviousRecordText.text = PlayerPrefs.GetFloat("shoseWeight").ToString();
                if(PlayerPrefs.GetFloat("shoseWeight") <= float.Parse(ReadData.Instance.GetFishWeight()))
                {
                    PlayerPrefs.SetFloat("shoseWeight", float.Parse(ReadData.Instance.GetFishWeight()));
                }
            }
            NewCatchUI.SetActive(false);
            NiceCatchUI.SetActive(true);
            // Shoes always get the nice-catch banner and one star.
            SetStars(1);
        }
        // Weight and length text are set for both fish and shoes.
        WeightText.text = ReadData.Instance.GetFishWeight();
        Size.text = ReadData.Instance.GetFishingLength();
		
    }


	public void SetFishVisible(bool visible){
		this.FishPoint.SetActive(visible);
	}

    public void SetStars(int num)
    {
        // Values 1 to 4 show only Stars[num - 1], 5 hides all four, and any other value leaves
        // them as they are; Stars needs at least four entries.
        switch (num)
        {
            case 1:
                Stars[0].SetActive(true);
                Stars[1].SetActive(false);
                Stars[2].SetActive(false);
                Stars[3].SetActive(false);
                break;
            case 2:
                Stars[0].SetActive(false);
                Stars[1].SetActive(true);
                Stars[2].SetActive(false);
                Stars[3].SetActive(false);
                break;
            case 3:
                Stars[0].SetActive(false);
                Stars[1].SetActive(false);
                Stars[2].SetActive(true);
                Stars[3].SetActive(false);
                break;
            case 4:
                Stars[0].SetActive(false);
                Stars[1].SetActive(false);
                Stars[2].SetActive(false);
                Stars[3].SetActive(true);
                break;
            case 5:
                Stars[0].SetActive(false);
                Stars[1].SetActive(false);
                Stars[2].SetActive(false);
                Stars[3].SetActive(false);
                break;

        }
    }


    /// <summary>
    /// Records the catch by name through SetFishGameRecord; skipped in the tutorial.
    /// </summary>
    public void SaveReadData(string name, float Weight)
    {
        if (FishRodManger.Instance.Tutorial)
        {
            return;
        }
        ReadData.Instance.SetFishGameRecord(name);
    }

    /// <summary>
    /// Skipped in the tutorial, like SaveReadData.
    /// </summary>
    public void SaveReadLengthData(string name, int Length)
    {
        if (FishRodManger.Instance.Tutorial)
        {
            return;
        }
        ReadData.Instance.SetFishLengthRecord(name, Length);


    }


    public void SetFishResultTutorial(bool visible)
    {
        Picture.SetActive(visible);
    }
}
