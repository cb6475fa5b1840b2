/*
 * Loads the fishing rod table from a CSV resource into a shared static array, one entry per row,
 * and spawns rod prefabs by index. Reading happens in Awake, so other components can use the
 * getters from their Start. Start marks the object to survive scene loads, and the getters and
 * CreatFishRodGameObject index their collections with no range check.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;
using LitJson;
public class ReadFishRodData : MonoBehaviour {
	public static ReadFishRodData Instance;
	public static FishRodDic[] fishRodDic;
	[SerializeField]
	private List<GameObject> fishRodObject;
	[SerializeField]
	private GameObject fishRodObjectTest;
	void Awake()
	{
		// Only the first instance becomes Instance, but ReadFishRod below runs for every instance
		// and overwrites the static array.
		if(Instance==null)
		{
			Instance=this;
		}
		ReadFishRod();
	}
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(gameObject);
	}
	public void FishRodBuySave()
	{
	}
	public void FishRodBuyWrite()
	{
	}
	/// <summary>
	/// /得到魚
	/// </summary>
	/// <returns>The fish data.</returns>
	/// <param name="num">Number.</param>
	public FishRodDic GetFishRodData(int num)
	{
		return fishRodDic[num];
	}
	public int GetFishRodLength()
	{
		return fishRodDic.Length;
	}
	//讀取魚竿資料
	public void ReadFishRod()
	{
		//建立一個Dictionary的List陣列
		List<Dictionary<string, string>> data = CSVReader.Read("data/fishing.xlsx - FishRod");
		fishRodDic = new FishRodDic[data.Count];
		for (var i=0; i < data.Count; i++) {
			fishRodDic[i]=new FishRodDic();
			fishRodDic [i].RodNo = data [i] ["Rod No"];
			// Float columns parse with the invariant culture; Price uses int.Parse, which throws
			// FormatException on non-integer text.
			fishRodDic [i].FishSizebonus = float.Parse( data [i] ["FishSize bonus"], CultureInfo.InvariantCulture);
			fishRodDic [i].DropRegin = CheckDropRegin(data [i] ["Drop Regin"]);
			fishRodDic [i].DistanceBoost = float.Parse(data [i] ["Distance Boost"], CultureInfo.InvariantCulture);
			fishRodDic [i].RareFishbonus = float.Parse( data [i] ["Rare Fish Bonus"], CultureInfo.InvariantCulture);
			fishRodDic [i].tesionbonus =   float.Parse( data [i] ["Tension"], CultureInfo.InvariantCulture);
			fishRodDic [i].price = int.Parse( data [i] ["Price"]);
			fishRodDic [i].Name= data [i] ["Name"];
		}
		
	}
	public class FishRodDic
	{
		public string RodNo;
		public int Level;
		public float FishSizebonus;
		public string Sence;
		public int DropRegin;
		public float DistanceBoost;
		public float RareFishbonus;
		public float tesionbonus;
		public int price;
		public string Name;
		public string introduction;
	}
	//等級
	private int CheckLevel(string temp)
	{
		// Any text other than the three names returns 0.
		int num=0;
		switch(temp)
		{
		case "Bass":
			num=(int)LevelEnum.Bass;
			break;
		case "Middle":
			num=(int)LevelEnum.Middle;
			break;
		case "Advance":
			num=(int)LevelEnum.Advance;
			break;
		}
		return num;
	}
	//掉落分成幾種
	private int CheckDropRegin(string temp)
	{
		// Unknown text maps to 0 (First); 1+2 gives 3, and 1+2+3 gives 4, the value named
		// Second_Third.
		int num=0;
		switch(temp)
		{
		case "1+2":
			num=(int)DropReginValue.First_Second;
			break;
		case "1+2+3":
			num=(int)DropReginValue.Second_Third;
			break;
		}
		return num;
	}
	public GameObject CreatFishRodGameObject(int num)
	{
		GameObject tempGameObject=Instantiate(fishRodObject[num]);
		return tempGameObject;
	}
	private enum DropReginValue{
		First=0,
		Second=1,
		Third=2,
		First_Second=3,
		Second_Third=4
	}

}
