/*
 * Loads the bait table from a CSV resource into a static array at Awake and serves rows to other
 * scripts through the Instance singleton. It also works out how long a fish takes to bite the
 * equipped bait, from the bait's Attraction and whether its water type suits the current
 * Global.gameSence, and it can spawn a bait prefab from an inspector list.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class ReadBaitData : MonoBehaviour
{
    /// <summary>
    /// One row of the bait table; ReadBait fills every field except Level and introduction.
    /// </summary>
    public class BaitDic
    {
        public string BaitNo;
        public int Level;
        //限制釣等價魚竿
        public float FishSizebonus;
        //漁場 海/淡 需要進入釣場判斷
        public string Sence;
        //吸引耐久度1~20 吸引數直接代表魚進入魚視敵意後多久進入咬餌狀態
        public int Attraction;
        //獎金倍率
        public float Moneybonus;
        //價錢
        public int price;
        //名字
        public string Name;
        //敘述
        public string introduction;

    }
    /// <summary>
    /// Only the first instance to wake is kept here. baitDic is static, so it is shared across
    /// instances and replaced by each ReadBait call.
    /// </summary>
    public static ReadBaitData Instance;
    public static  BaitDic[] baitDic;

    [SerializeField]
    private List<GameObject> BaitObject = new List<GameObject>();


    private void Awake()
    {
        if(Instance==null)
        {Instance = this;}
        // Reading in Awake makes the table ready before Start methods in the same scene query it.
        ReadBait();
    }

    void Start ()
    {      
    }

    public BaitDic GetBaitData(int num)
    {
        return baitDic[num];
    }
	public int GetBaitLength()
	{
        return baitDic.Length;
    }
    public int HookTime()
    {
        // Example: Attraction 10 gives 18 - 10 = 8 seconds, or 15 when the bait's water type does
        // not suit the current scene.
        BaitDic baitDate = GetBaitData(Global.BaitSwitchNum);

        int tempSec = 18 - baitDate.Attraction; //代入數值越大表示吸引力越好
        if (!GetSenceCheckAttraction(baitDate.Sence))
        {
            tempSec=tempSec+7;// 相反場景魚咬鉤需多等待7秒
        }
        Debug.Log(" tempSec:    "+tempSec);
        return tempSec;
    }
    public void ReadBait()
    {
        // Each row comes back as a dictionary keyed by column header, so the strings below must
        // match the header text exactly.
        List<Dictionary<string, string>> data = CSVReader.Read ("data/fishing.xlsx - Bait");
        baitDic = new BaitDic[data.Count];

        for (int i = 0; i < data.Count; i++)
        {
            baitDic[i] = new BaitDic();
            baitDic[i].BaitNo = data[i]["Bait No"];
            // Floats are parsed with the invariant culture so a decimal point reads the same under
            // any device locale; int.Parse uses the current culture, and a malformed cell throws.
            baitDic[i].FishSizebonus = float.Parse(data[i]["FishSize bonus"], CultureInfo.InvariantCulture);
            baitDic[i].Sence  = data[i]["Scene"];
            baitDic[i].Attraction = int.Parse(data[i]["Attraction"]);
            baitDic[i].Moneybonus =float.Parse(data[i]["Money bonus"], CultureInfo.InvariantCulture);
            baitDic[i].price = int.Parse(data[i]["price"]);
            baitDic[i].Name = data[i]["Name"];        
        }
    }
    private int CheckLevel(string temp)
    {
        // Strings that match none of the cases fall through and return 0.
        int num=0;
        switch (temp)
        {
            case "Bass":
                {
                    num = (int)LevelEnum.Bass;
                }
                break;
            case "Middle":
                {
                    num = (int)LevelEnum.Middle;
                }
                break;
            case "Advance":
                {
                    num = (int)LevelEnum.Advance;
                }
                break;
        }
        return num;
    }

	public GameObject CreatBaitGameObject(int num)
	{
        // The index selects a prefab from the inspector list, and the new clone is returned to the
        // caller.
        GameObject newBait = Instantiate(BaitObject[num]);

		return newBait;
	}

    /// <summary>
    /// 檢查魚餌場景是否一樣可以吸引魚，
    /// </summary>

    public bool GetSenceCheckAttraction(string name)
    {
        // "All" suits every scene, "Fresh" suits River and Lake, and "Sea" suits Harbor and Ocean.
        // Any other name, or a scene outside those four, returns false.
        switch (name)
        {
            case "All":
                return true;
            case "Fresh":
                {
                    if (Global.gameSence == (int)GameSence.Harbor || Global.gameSence == ((int)GameSence.Ocean))
                    { return false; }
                    else if (Global.gameSence == (int)GameSence.River || Global.gameSence == (int)GameSence.Lake)
                    { return true; }
                }break;
            case "Sea":
                {
                    if (Global.gameSence == (int)GameSence.Harbor || Global.gameSence == ((int)GameSence.Ocean))
                        return true;
                    else if (Global.gameSence == (int)GameSence.River || Global.gameSence == (int)GameSence.Lake)
                    { return false; }
                }break;
        }
        return false;
    }
}
