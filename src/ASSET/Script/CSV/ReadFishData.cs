/*
 * Loads the fish table from a CSV resource into shared static storage and spawns prefabs for it.
 * Start calls ReadFish, which sends every row whose FishNo contains Shoes to the shoseDic list and
 * packs all other rows into fishDic from index 0. The getters index those collections directly,
 * with no range check, and the four Creat methods clone prefabs from inspector lists by index.
 * Because the tables are static, each instance's Start reloads them for every reader.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;
using LitJson;
public class ReadFishData : MonoBehaviour {
	public static ReadFishData Instance;
	public static FishDic[] fishDic;
	private int shoseDicIndex;
    public static List<FishDic> shoseDic = new List<FishDic>();
	private int fishDicIndex;
	[SerializeField]
	private List<GameObject> fishObject;
	[SerializeField]
	private List<GameObject> shoseObject;
	[SerializeField]
	private List<GameObject> GameFishJump;
	[SerializeField]
	private List<GameObject> GameShoseJump;
	void Awake()
	{
		// Only the first instance becomes Instance, yet every instance still reloads the static
		// tables in Start.
		if(Instance==null)
		{
			Instance=this;
		}
	}
	void Start()
	{
		ReadFish();
	}
	/// <summary>
	/// /得到魚
	/// </summary>
	/// <returns>The fish data.</returns>
	/// <param name="num">Number.</param>
	public FishDic GetFishData(int num)
	{
		Debug.Log("Get Fish Data");
		return fishDic[num];
	}
	public int  GetFishLength()
	{
		// Equals the total CSV row count, shoe rows included, because ReadFish sizes the array
		// before it splits the rows.
		return fishDic.Length;
	}
	/// <summary>
	/// /鞋子
	/// </summary>
	/// <returns>The shose data.</returns>
	/// <param name="num">Number.</param>
	public FishDic GetShoseData(int num)
	{
		Debug.Log("Get Shose Data   :"+shoseDic+" num  "+num);
		Debug.Log("Get Shose Data   :"+shoseDic.Count);
		return shoseDic[num];
	}
	public GameObject CreatFishGameObject(int num)
	{
		GameObject tempGameObject=Instantiate(fishObject[num]);
		return tempGameObject;
	}
	public GameObject CreatShoseGameObject(int num)
	{
	
		GameObject tempGameObject=Instantiate(shoseObject[num]);
		return tempGameObject;
	}
	public GameObject CreatGameFishGameObject(int num)
	{
		GameObject tempGameObject=Instantiate(GameFishJump[num]);
		return tempGameObject;
	}
	public GameObject CreatGameShooseGameObject(int num)
	{
		GameObject tempGameObject=Instantiate(GameShoseJump[num]);
		return tempGameObject;
	}
	public void ReadFish()
	{
		//建立一個Dictionary的List陣列
		List<Dictionary<string, string>> data = CSVReader.Read("data/fishing.xlsx - Fish");
		// Example: 5 rows with 2 shoes give fishDic length 5, with slots 0 to 2 filled and slots 3
		// to 4 left null, and shoseDic count 2.
		fishDic = new FishDic[data.Count];
		shoseDicIndex = 0;
		fishDicIndex = 0;
		// Clearing first keeps a repeated load from appending a second copy of every shoe.
		shoseDic.Clear();
		for (var i=0; i < data.Count; i++) 
		{
			if (CheckFishNO (data [i] ["FishNo"]) == 1) {
				fishDic [fishDicIndex] = new FishDic ();
				fishDic [fishDicIndex].FishNo = data [i] ["FishNo"];
				fishDic [fishDicIndex].Name = data [i] ["Fish name"];
				// Floats parse with the invariant culture, so a dot decimal works under any device
				// locale; the int columns use int.Parse, which throws FormatException on text such
				// as 1.5.
				fishDic [fishDicIndex].BasicWeight = float.Parse (data [i] ["Basic weight"], CultureInfo.InvariantCulture);
				fishDic [fishDicIndex].BasicPrice = int.Parse (data [i] ["Basic Price"]);
				fishDic [fishDicIndex].BasicLength = int.Parse (data [i] ["Basic Length"]);
				fishDic [fishDicIndex].stars = int.Parse (data [i] ["Stars"]);
				fishDic [fishDicIndex].Force = float.Parse (data [i] ["Force"], CultureInfo.InvariantCulture);
				fishDicIndex++;
			} else {
			
				FishDic tempFishDic=new FishDic();
				tempFishDic.FishNo = data [i] ["FishNo"];
				tempFishDic.Name = data [i] ["Fish name"];
				tempFishDic.BasicWeight = float.Parse (data [i] ["Basic weight"], CultureInfo.InvariantCulture);
				tempFishDic.BasicPrice = int.Parse (data [i] ["Basic Price"]);
				tempFishDic.BasicLength = int.Parse (data [i] ["Basic Length"]);
				tempFishDic.stars = int.Parse (data [i] ["Stars"]);
				tempFishDic.Force = float.Parse (data [i] ["Force"], CultureInfo.InvariantCulture);
				shoseDic.Add (tempFishDic);
				shoseDicIndex++;
			}

		}

	}
	private int CheckFishNO(string name)
	{
		// Contains is case-sensitive, so only the exact text Shoes sends a row to the shoe list.
		if(name.Contains("Shoes"))
		{
			return 0;
		}else
		{
			return 1;
		}
	}
	public class FishDic
	{
		public string FishNo;
		public string Name;
		public float BasicWeight;
		public int BasicPrice;
		public int BasicLength;
		public int stars;
		public float Force;
	}
	
}
