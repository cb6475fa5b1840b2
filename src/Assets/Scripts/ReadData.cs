/*
 * Loads per-scene fishing tables from CSV, turns the rod's drop region and a casting zone into a
 * weighted loot table, rolls which fish or shoe bites along with its weight and length, and keeps
 * mission progress and personal records in PlayerPrefs. ReadData is reached through its static
 * Instance. GetEqu loads the equipment, the checkpoint's fish rows and the mission; CheckRegin
 * builds the DropChance table for one zone; SetFishNumProbability then rolls an entry and fills
 * the fish fields that the getters return. ReadGameData parses one scene's sheet into five
 * checkpoint lists and their missions. SavaData stores counts, completion flags and best weights
 * and lengths under keys built from Global.gameSence and Global.checkPoint, so those values must
 * be set before these calls.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ReadData : MonoBehaviour {

	/// <summary>
	/// Weighted loot table for the current zone. It stays null until the first CheckRegin call, and
	/// GetTier and GetDataFishType need it to exist.
	/// </summary>
	private DropChance mDrop;
	/// <summary>
	/// Parsed sheet for each scene, indexed 0 Harbor to 3 Ocean as in SetGameData, filled lazily
	/// and kept for the object's lifetime.
	/// </summary>
	private ReadGameData[] GameData=new ReadGameData[4];
	private ReadFishRodData.FishRodDic mFishRod;
	private ReadBaitData.BaitDic mBait;
    /// <summary>
    /// Fish rows of the current scene and checkpoint, set by GetEqu and read by CheckRegin.
    /// </summary>
    private List<GameReadData> mReadGame;
	/// <summary>
	/// Mission progress helper, replaced with a fresh instance in IntalSaveData.
	/// </summary>
	private SavaData mSaveData=new SavaData();
	
	/// <summary>
	/// Index into mDrop.LootTable of the last rolled entry, as returned by calculateLoot or
	/// calculateLootTutorial.
	/// </summary>
	private int currentFish ;
	/// <summary>
	/// Data index of the rolled entry as computed by DropChance.FishArrayIndex, used to look rows
	/// up in ReadFishData.
	/// </summary>
	private int DataFish;
	private float FishWeight ;
	private int FishLength;
	private int FishLevel;
	private int FishRairty;
	private float FishForce ;
	private int FishStar;
	/// <summary>
	/// Tier chosen by CheckRegin; it keeps the previous call's value when the rod's DropRegin is
	/// neither 3 nor 4.
	/// </summary>
	private int tierReginAsign ;


    public static ReadData Instance;
    void Awake()
    {
        // Each Awake overwrites the static reference, so the most recently awoken instance is the
        // one other scripts reach.
        Instance = this;
    }
	void Start()
	{
	}
    /// <summary>
    /// sence=> 0:Harbor
    ///         1:Lake
    ///         2:River
    ///         3:Ocean
    /// </summary>
	public void SetGameData(int num) 
    {
        // Each scene sheet is read at most once and a non-null slot is reused; numbers outside 0
        // to 3 match no case and load nothing.
        switch (num)
        {
            case 0:
                if (GameData[0] == null) 
                {
                    GameData[0] = new ReadGameData();
                    GameData[0].ReadHarborData("data/fishing.xlsx - Harbor");
                    Debug.Log("Read Harbor Data");
                }
                break;
            case 1:
                if (GameData[1] == null) 
                {
                    GameData[1] = new ReadGameData();
                    GameData[1].ReadHarborData("data/fishing.xlsx - Lake");
                    Debug.Log("Read Lake Data");
                }
            break;
            case 2:
            if (GameData[2] == null) 
            {
                GameData[2] = new ReadGameData();
                GameData[2].ReadHarborData("data/fishing.xlsx - River");;
                Debug.Log("Read River Data");
            }
            break;
            case 3:
            if (GameData[3] == null) 
            {
                GameData[3] = new ReadGameData();
                GameData[3].ReadHarborData("data/fishing.xlsx - Ocean");;
                Debug.Log("Read Ocean Data");
            }
            break;
        }
	} 
	/// <summary>
	/// Returns the cached list object for checkpoint 1 to 5 of the current scene rather than a
	/// copy, so changing it changes the cached data; any other number gives null.
	/// </summary>
	public List<GameReadData> GetCheckPoint(int num)
	{
        // Lazy load guard, so callers need not call SetGameData first.
        if (GameData[Global.gameSence] == null)
        {
            SetGameData(Global.gameSence);
        }
		switch(num)
		{
            case 1:
                return GameData[Global.gameSence].CheckPoint1;
            case 2:
                return GameData[Global.gameSence].CheckPoint2;
            case 3:
                return GameData[Global.gameSence].CheckPoint3;
            case 4:
                return GameData[Global.gameSence].CheckPoint4;
            case 5:
                return GameData[Global.gameSence].CheckPoint5;
			default:
				return null;
		}
	}
    public GameMission GetGameMission(int num)
    {
        if (GameData[Global.gameSence] == null)
        {
            SetGameData(Global.gameSence);
        }
        // Checkpoints are 1-based while the mission array is 0-based. Zero or negative inputs are
        // clamped, so checkpoints 0 and 1 both give mission 0, and checkpoint 3 gives mission 2.
        int temp=num-1;
        if(temp<=-1)
        {
            temp=0;
        }
		return GameData[Global.gameSence].GetMission(temp);
	}
	/// <summary>
	/// Iniatls the data.
	/// </summary>
	public void IntalSaveData(int num)
	{ 
        if (mSaveData != null)
        {
            mSaveData = new SavaData();
        }
        Debug.Log(" ############## !!!!!  Inital Data : " + GetGameMission(Global.checkPoint).FishIndex[0]);
		// Passes the mission's target counts (FishIndex), accepted fish numbers (FishNo) and type
		// into SavaData; SetSaveFishData and CheckGameFinish depend on this having run.
		mSaveData.InitalcurrentGameFish(GetGameMission(Global.checkPoint).FishIndex,GetGameMission(Global.checkPoint).FishNo,GetGameMission(Global.checkPoint).Type);
	}
    public int GetFishGameComplete()
    {
        return mSaveData.GetSaveGameComplete();
    }
    public int GetFishGameComplete(int Sence, int checkPoint)
    {
        return mSaveData.GetSaveGameComplete(Sence, checkPoint);
    }
    /// <summary>
    /// When Catch Fish Record
    /// </summary>
    /// <param name="name">FishNO</param>
    public void SetFishGameRecord(string name)
    {
        // Catches only count toward the mission while its completion flag for the current scene
        // and checkpoint is still 0.
        if (mSaveData.GetSaveGameComplete() == 0)
        {
              Debug.Log(" ### SetFishGameRecord: " + name);
            mSaveData.SetSaveFishData(name);
        }
    }
    public bool CheckFishGameRecord()
    {
        Debug.Log("CheckFishGameRecord:" + mSaveData.GetSaveGameComplete());
        // A mission already marked complete reports false, so the finish is signalled once;
        // CheckGameFinish also writes the completion flag when it returns true.
        if (mSaveData.GetSaveGameComplete() == 0)
        {

            Debug.Log("@@@@ " + mSaveData.CheckGameFinish());
            return mSaveData.CheckGameFinish();
        }
        return false;
        
    }
    public void SetFishWeightRecord(string name, float weight)
    {
        mSaveData.SetSaveFishWeight(name, weight);
    }
    public void SetFishLengthRecord(string name, int Length)
    {
        mSaveData.SetSaveFishLength(name, Length);
    }
    public float GetFishWeightRecordValue(string name)
    {
        return mSaveData.GetSaveFishWeight(name);
    }
    /// <summary>
    /// Uses fewer decimals as the stored best weight grows: 123.4 gives 123, 12.34 gives 12.3 and
    /// 1.234 gives 1.23. Only a negative value reaches the default ToString.
    /// </summary>
    public string GetFishWeightRecord(string name)
    {
        float weight = mSaveData.GetSaveFishWeight(name);
        if (weight >= 100)
        {
            return weight.ToString("000");
        }
        if (weight >= 10)
        {
            return weight.ToString("00.0");
        }
        if (weight >= 0)
        {
            return weight.ToString("0.00");
        }
       
        return mSaveData.GetSaveFishWeight(name).ToString();
    }
    /// <summary>
    /// Stored lengths are whole inches. For example, 30 becomes 2 ft 6 inch, while anything under
    /// 12, such as 11, stays in inches.
    /// </summary>
    public string GetFishLengthRecord(string name)
    {
        int tempLengt=mSaveData.GetSaveFishLength(name);

        int lengthFt=tempLengt/12;
        if (lengthFt == 0)
        {
            return tempLengt.ToString()+" inch";
        }
        else
        {
            
            int lengthIn=tempLengt-(lengthFt*12);
            return lengthFt + "  ft  "+lengthIn.ToString()+"  inch";
        }
    }
    public float[] GetFishWeightRecord()
    {
        return mSaveData.GetSaveFishWeight();
    }
    //true=> New Record
    //false => Not New Record
    public bool CheckQuestFishGame()
    {
        if (mSaveData.GetSaveQuestGame() == 0)
        {
            mSaveData.SetSaveQuestGame(1);
            return true;
        }
        else
        {
            return false;
        }
    }
    /// <summary>
    /// Appends progress from the saved catches and the mission targets to the mission text. For
    /// example, type 1 with 2 of 5 caught gives the text followed by (2/5).
    /// </summary>
    public string QuestMiniText()
    {
        string temp=Instance.GetGameMission(Global.checkPoint).mission;
        int[] mTargetFish=mSaveData.GetFishIndexMust();
        int[] mCurrentFish=mSaveData.GetSaveFish();
        int gameType=mSaveData.GetMissionType();
        Debug.Log(" QuestMiniText: " + temp+"  type:"+gameType);
        switch (gameType)
        {
            case 1:
                temp = temp + " (" + mCurrentFish[0] + "/" + mTargetFish[0] + ") ";
                break;
            case 2:
                temp = temp + " (" + mCurrentFish[0] + "/" + mTargetFish[0] + ") ";
                break;
            // Type 3 text must contain an ampersand separating its two goals, otherwise words[1]
            // is out of range.
            case 3:
                temp = temp.Replace("&", "*");
                string[] words = temp.Split('*');
                Debug.Log(" QuestMiniText: words[0] " + words[0] + " FishIndex: " + mCurrentFish[0] + "  FishIndexMust0:" + mTargetFish[0]+"  words[1]: "+words[1]+"  FishIndex[1]:"+mCurrentFish[1]+"   FishIndexMust[1]: "+mTargetFish[1]);
                // Worked trace: the mission text Catch A & Catch B with catches [1,0] and targets
                // [3,2] becomes Catch A (1/3) & Catch B(0/2).
                temp = words[0] + "(" + mCurrentFish[0] + "/" + mTargetFish[0] + ") &" + words[1] + "(" + mCurrentFish[1] + "/" + mTargetFish[1] + ")";
                break;
            case 4:
                temp = temp + " (" + mCurrentFish[0] + "/" + mTargetFish[0] + ") ";
                break;
        }
        return temp;
    }
	/// <summary>
	/// Any stored tutorial value other than 0 counts as done; a missing key is first written as 0.
	/// </summary>
	public bool GetFishTutorial()
	{
		if(mSaveData.GetSaveTutorial()==0)
		{
			return false;
		}
		return true;
	}
	public void SetFishTutorial(int value)
	{
		mSaveData.SetSaveTutorial(value);
	}
	/// <summary>
	/// Must run before CheckRegin, which reads mFishRod and mReadGame, and before any catch is
	/// recorded, since it re-initialises the mission in SavaData.
	/// </summary>
	public void GetEqu()
	{
		mFishRod = ReadFishRodData.Instance.GetFishRodData(Global.FishRodNum);
		mBait = ReadBaitData.Instance.GetBaitData(Global.BaitSwitchNum);
        // Checkpoint 0 is treated as checkpoint 1 so that GetCheckPoint returns a list.
        if (Global.checkPoint == 0)
        {
            Global.checkPoint = 1;
        }
         
		mReadGame = GetCheckPoint(Global.checkPoint);
        Debug.Log("CheckPonin:" + mReadGame);
		// Empties the previous zone's loot so old entries cannot be rolled before CheckRegin
		// rebuilds the table.
		if(mDrop!=null)
		{
			mDrop.DropClear();
		}
		IntalSaveData(Global.checkPoint);
	}
    /// <summary>
    /// Changes the lootalble.
    /// </summary>
    /// <param name="type">Type.</param>
	public void ChangeLootable(int type)
	{
        
		// Returns early before CheckRegin has created the table; types other than 1 and 2 are
		// ignored.
		if(mDrop==null)
		{
			return ;
		}
		if(type==1)
		{
			mDrop.SetLootTable(1);
		}
		else if(type==2)
		{
			mDrop.SetLootTable(2);
		}
	}
	/// <summary>
	/// Reloads the rod chosen in Global.FishRodNum and rerolls the current fish from the existing
	/// LootTable. The new rod's DropRegin is only applied to the table by the next CheckRegin call.
	/// </summary>
	public void ChangeFishRod()
    {

        if (mDrop != null)
        {
            mDrop.DropLootTableOrignClear();
        }
		mFishRod = ReadFishRodData.Instance.GetFishRodData(Global.FishRodNum);
        Debug.Log("!!!!!ChangeFishRod:  DropRegin" + mFishRod.DropRegin);
        ChangeLootable(1);
		SetFishNumProbability(0);
	}
	public void ChangeBait()
	{
		mBait = ReadBaitData.Instance.GetBaitData(Global.BaitSwitchNum);
	}
	public int GetDataFish()
	{
		return DataFish;
	}
	/// <summary>
	/// Type 1 means fish and any other value means shoes, read from the rolled loot entry;
	/// CheckRegin must have run so that mDrop exists.
	/// </summary>
	public int GetDataFishType()
	{
		return mDrop.GetDropCurrency(currentFish).Types;
	}
	/// <summary>
	/// Same banding as GetFishWeightRecord, for the fish just rolled; only a negative weight falls
	/// through to the 00.00 format.
	/// </summary>
	public string GetFishWeight()
	{
		if(FishWeight>=100)
		{
			 return FishWeight.ToString("000");
		}
		if(FishWeight>=10)
		{
			return FishWeight.ToString("00.0");
		}
		if(FishWeight>=0)
		 {
			 return FishWeight.ToString("0.00");
		 }

		return	FishWeight.ToString("00.00");
	}
	public float GetFishWeightValue()
	{
		return FishWeight;
	}
	/// <summary>
	/// Same feet-and-inches split as GetFishLengthRecord, for the fish just rolled. For example, 25
	/// gives 2 ft 1 inch.
	/// </summary>
	public string GetFishingLength()
	{
		int temp=FishLength/12;
        Debug.Log(" temp:" + temp + "  FishLength:" + FishLength);
		if(temp==0)
		{
			return FishLength.ToString()+"   inch";
		}
		int temp2=FishLength-(temp*12);
		return temp+"  ft  "+temp2.ToString()+"  inch";
	}
	public int GetFishingLengthValue()
	{
		return FishLength;
	}
	public int GetTier()
	{
        Debug.Log("mDrop:" + mDrop);
		return mDrop.GetDropCurrency(currentFish).Tier;
	}
	
	/// <summary>
	/// Sets the fish num probability.
	/// </summary>
	/// <param name="Tutorial">"1" Is For Tutorials ="0" For Normaly</param>
	public void SetFishNumProbability(int Tutorial)
	{
       
        Debug.Log("SetFishNumProbability");
        // Does nothing before CheckRegin. With Tutorial 1 the roll is fixed at index 1 of the loot
        // table; otherwise it is weighted by encounter rate.
        if (mDrop == null)
        {
            return;
        }
        if (Tutorial == 1)
        {
            currentFish = mDrop.calculateLootTutorial();
        }
        else
        {
            currentFish = mDrop.calculateLoot();
        }
	
		// Fills DataFish, FishWeight, FishLength, FishForce, FishLevel, FishStar and FishRairty
		// from the rolled entry and spawns its model through FishPoint.
		calculateFishWeight();
		
	}
	public int GetFishLevel()
	{
		return FishLevel;
	}
	public int GetFishRairty()
	{
		return FishRairty;
	}
	public float GetFishForce()
	{
		return FishForce;
	}
	public int GetFishStar()
	{
		return FishStar;
	}
	/// <summary>
	/// Calculates the weight of the fish.
	/// </summary>
	private void calculateFishWeight()
	{
		// Weight is the base weight times a random factor from 0.4 to 1, plus two bonuses of
		// FishSizebonus*10+1 each; length is the base length plus the same two bonuses. Worked
		// example: base weight 10, factor 0.5, rod bonus 0.2 and bait bonus 0.1 give 5+3+2=10, and
		// a base length of 20 gives 25.
		float temp;

		DropCurrency mCurrency = mDrop.GetDropCurrency(currentFish);
		DataFish = mDrop.FishArrayIndex(currentFish);
        Debug.Log("currentFish: " + currentFish + "   " + mCurrency.Name + "  tier: " + mCurrency.Tier);
		// Types 1 reads the fish table and spawns kind 1; any other type reads the shoe table and
		// spawns kind 2.
		if(mCurrency.Types==1)
		{
			temp = ReadFishData.Instance.GetFishData(DataFish).BasicWeight;
			FishLength=ReadFishData.Instance.GetFishData(DataFish).BasicLength;
			FishForce=ReadFishData.Instance.GetFishData(DataFish).Force;
			FishPoint.Instance.CreatFish(DataFish,1);
			
		}
		else
		{
			temp = ReadFishData.Instance.GetShoseData(DataFish).BasicWeight;
			FishLength=ReadFishData.Instance.GetShoseData(DataFish).BasicLength;
			FishForce=ReadFishData.Instance.GetShoseData(DataFish).Force;
			FishPoint.Instance.CreatFish(DataFish,2);
		}
		// baitBonus is read from the rod data and FishRodbonus from the bait data; both are simply
		// added, so which holds which does not change the sum.
		float baitBonus=ReadFishRodData.Instance.GetFishRodData(Global.FishRodNum).FishSizebonus*10;
		float FishRodbonus = ReadBaitData.Instance.GetBaitData(Global.BaitSwitchNum).FishSizebonus*10;
		float randomRange=UnityEngine.Random.Range(0.4f,1f);
		baitBonus=baitBonus+1;
		FishRodbonus=FishRodbonus+1;
		FishWeight=temp*randomRange+baitBonus+FishRodbonus;
		Debug.Log("FishWeight:   "+FishWeight+" FishBaseWeight: "+temp+" FishRandomWeight: "+ randomRange+" FishRodBons: "+baitBonus+"  BaitBonus: "+FishRodbonus);
		// Convert.ToInt32 rounds the float sum to the nearest whole inch, with exact halves going
		// to the even neighbour.
		FishLength=System.Convert.ToInt32(FishLength+baitBonus+FishRodbonus);
		Debug.Log("FishLength:"+FishLength+"  FishRodBons:"+baitBonus+"  BaitBonus:"+FishRodbonus);
		// FishStar and FishRairty are both taken from the data row's stars value.
		FishLevel=mCurrency.Tier;
		FishStar=mCurrency.Types==1?ReadFishData.Instance.GetFishData(DataFish).stars:ReadFishData.Instance.GetShoseData(DataFish).stars;
		FishRairty=mCurrency.Types==1?ReadFishData.Instance.GetFishData(DataFish).stars:ReadFishData.Instance.GetShoseData(DataFish).stars;
		Debug.Log("FishLevel: "+FishLevel+" FishRairty: "+FishRairty);
	}
	/// <summary>
	/// Rebuilds mDrop for a casting zone numbered 1 to 4. The zone and the rod's DropRegin pick a
	/// tier, every fish row of that tier is then added with its encounter rate as its weight, and
	/// the tier is returned.
	/// </summary>
	public int CheckRegin(int center)
	{
        
		if(mDrop!=null)
		{
			mDrop.DropClear();
		}
		else
		{
			mDrop=new DropChance();
		}
		int DropRegin=mFishRod.DropRegin;
		// Zone 1 gives tier 1 for regions 3 and 4. Zone 2 gives 1 for region 3 and 2 for region 4.
		// Zones 3 and 4 give 2 for region 3 and 3 for region 4, except that Harbor checkpoints 1
		// to 3 give 2 for region 4. Any other zone or region keeps the previous tier.
		switch(center)
		{
			case 1:
				if(DropRegin==3)
				{
					tierReginAsign=1;
				}
				else if(DropRegin==4)
				{
					tierReginAsign=1;
				}
				break;
			case 2:
				if(DropRegin==3)
				{
					tierReginAsign=1;
				}
				else if(DropRegin==4)
				{
					tierReginAsign=2;
				}
			
				break;
			case 3:
				if(DropRegin==3)
				{
					tierReginAsign=2;
				}
				else if(DropRegin==4)
				{
					tierReginAsign=3;
                    if (Global.gameSence == (int)GameSence.Harbor)
                    {
                        if (Global.checkPoint == 1 || Global.checkPoint == 2 || Global.checkPoint == 3)
                        {
                            tierReginAsign = 2;
                        }
                    }
				}
				
				break;
			case 4:
                if (DropRegin == 3)
                {
                    tierReginAsign = 2;
                }
                else if (DropRegin == 4)
                {
                    tierReginAsign = 3;
                    if (Global.gameSence == (int)GameSence.Harbor)
                    {
                        if (Global.checkPoint == 1 || Global.checkPoint == 2 || Global.checkPoint == 3)
                        {
                            tierReginAsign = 2;
                        }
                    }
                }
				
				break;
		}
        Debug.Log("!!!  tierReginAsign" + tierReginAsign + "   dropRegin:" + DropRegin);
		// Only rows whose Tier equals the chosen tier are added; a tier outside 1 to 3 adds
		// nothing and leaves the table empty.
		for(int i=0;i<mReadGame.Count;i++)
		{
			switch( tierReginAsign-1)
				{
					case 0:
                        float temp;
					if(mReadGame[i].Tier==1)
					{
                        // Rates are scaled to whole-number weights and truncated, so 0.25 becomes
                        // 25. Anything under 0.01 becomes 0 and can never be rolled.
                        temp = mReadGame[i].encouterRate * 100;
                       
						// The row index i is stored as the entry's numeric name, next to its fish
						// number text, type, tier and star.
						mDrop.SetDropCurrency((int)temp,mReadGame[i].FishNO,mReadGame[i].type,i,mReadGame[i].Tier,mReadGame[i].star);
					}
					break;
					case 1:
					if(mReadGame[i].Tier==2)
					{
						
						 temp = mReadGame[i].encouterRate * 100;
						mDrop.SetDropCurrency((int)temp,mReadGame[i].FishNO,mReadGame[i].type,i,mReadGame[i].Tier,mReadGame[i].star);
					}
					
					break;
					case 2:
					if(mReadGame[i].Tier==3)
					{
						
						 temp = mReadGame[i].encouterRate * 100;
						mDrop.SetDropCurrency((int)temp,mReadGame[i].FishNO,mReadGame[i].type,i,mReadGame[i].Tier,mReadGame[i].star);
					}
					break;
					
				}
		}
		return tierReginAsign;
	}
}

/// <summary>
/// Holds one scene sheet: five checkpoint fish lists and up to five missions, filled by
/// ReadHarborData.
/// </summary>
public class ReadGameData
{
	public List<GameReadData> CheckPoint1=new List<GameReadData>();
	public List<GameReadData> CheckPoint2=new List<GameReadData>();
	public List<GameReadData> CheckPoint3=new List<GameReadData>();
	public List<GameReadData> CheckPoint4=new List<GameReadData>();
	public List<GameReadData> CheckPoint5=new List<GameReadData>();

	/// <summary>
	/// One mission per checkpoint, indexed 0 to 4 in the order the mission rows appear in the
	/// sheet.
	/// </summary>
	public GameMission[] mission;

	public ReadGameData()
	{
        
 
	}
	/// <summary>
    /// Reads the harbor data.
    /// </summary>
    public void ReadHarborData(string name)
    {
        // Rows are handled in file order, and misType counts the mission rows seen so far. Fish
        // rows before the first mission row go to CheckPoint1, rows after it go to CheckPoint2,
        // and so on, so each mission row closes its checkpoint's fish group. A sixth mission row
        // would index past the five-slot array.
        int temp;
        int misType = 0;
        mission = new GameMission[5];
        // Each row is read as a dictionary keyed by column header; the Fish NO, Fish name,
        // checkPoint, Tier, rairty and encouter rate columns are read from it.
        List<Dictionary<string, string>> data = CSVReader.Read(name);
        for (var i = 0; i < data.Count; i++)
        {
            temp = CheckTypeFish(data[i]["Fish NO"]);
            if (temp == 0)
            {
                GameReadData m = new GameReadData();
                m.FishNO = data[i]["Fish NO"];
                m.type = CheckFishNO(data[i]["Fish NO"]);
                m.Fishname = data[i]["Fish name"];
                m.checkPoint = int.Parse(data[i]["checkPoint"]);
                m.Tier = int.Parse(data[i]["Tier"]);
                m.rairty = data[i]["rairty"];
                // The invariant culture makes a decimal point such as 0.25 parse the same under
                // every device locale.
                m.encouterRate = float.Parse(data[i]["encouter rate"], System.Globalization.CultureInfo.InvariantCulture);
                m.star = returnStar(m.rairty);
                switch (misType)
                {
                    case 0:
                        CheckPoint1.Add(m);
                        break;
                    case 1:
                        CheckPoint2.Add(m);
                        break;
                    case 2:
                        CheckPoint3.Add(m);
                        break;
                    case 3:
                        CheckPoint4.Add(m);
                        break;
                    case 4:
                        CheckPoint5.Add(m);
                        break;
                }
            }
            else if (temp == 1)
            {
                mission[misType] = new GameMission();

                // Mission rows reuse the columns: Fish NO holds the mission text after its
                // seven-character prefix, Fish name holds target counts, and checkPoint holds fish
                // numbers.
                mission[misType].mission = data[i]["Fish NO"].Substring(7);
                // The form of the checkPoint column selects the type. Commas list fish that all
                // count toward one total (type 4); plus signs pair each fish with its own count
                // (type 3); AnyFish counts every fish (type 1); a single entry means one fish
                // (type 2).
                if (data[i]["checkPoint"].Contains(","))
                {
                    string[] tempname = data[i]["checkPoint"].Split(',');
                    mission[misType].FishIndex = new int[1];
                    mission[misType].FishNo = new int[tempname.Length];
                    mission[misType].Type = 4;
                    mission[misType].FishIndex[0] = int.Parse(data[i]["Fish name"]);
                    for (int f = 0; f < tempname.Length; f++)
                    {
                        // CheckNum drops the first four characters and parses the rest as the fish
                        // number.
                        mission[misType].FishNo[f] = CheckNum(tempname[f], 4);
                    }
                }
                else if (data[i]["checkPoint"].Contains("+"))
                {
                    string[] tempIndex = data[i]["Fish name"].Split('+');
                    string[] tempNO = data[i]["checkPoint"].Split('+');
                    mission[misType].Type = 3;
                    mission[misType].FishIndex = new int[tempIndex.Length];
                    mission[misType].FishNo = new int[tempIndex.Length];
                    for (int f = 0; f < tempIndex.Length; f++)
                    {
                        mission[misType].FishIndex[f] = int.Parse(tempIndex[f]);
                        // tempNO needs at least as many parts as tempIndex, since both are indexed
                        // by f.
                        mission[misType].FishNo[f] = CheckNum(tempNO[f], 4);
                    }
                }
                else if (data[i]["checkPoint"].Contains("AnyFish"))
                {
                    mission[misType].FishIndex = new int[1];
                    mission[misType].FishNo = new int[1];
                    mission[misType].FishIndex[0] = int.Parse(data[i]["Fish name"]);
                    mission[misType].Type = 1;
                    // -1 marks that no particular fish number is required.
                    mission[misType].FishNo[0] = -1;
                }
                else
                {
                    mission[misType].FishIndex = new int[1];
                    mission[misType].FishNo = new int[1];
                    mission[misType].Type = 2;
                    mission[misType].FishIndex[0] = int.Parse(data[i]["Fish name"]);
                    mission[misType].FishNo[0] = CheckNum(data[i]["checkPoint"], 4);
                }
                misType++;
            }

        }
    }
    public int GetMissionBubbleType(int num)
    {
        return mission[num].Type;
    }
    public GameMission GetMission(int num)
    {
        return mission[num];
    }
    /// <summary>
    /// 1 means fish and 0 means shoes, decided by whether the value contains Shoes.
    /// </summary>
    private int CheckFishNO(string name)
	{
		if(name.Contains("Shoes"))
		 {
			return 0;
		 }
		 return 1;
	}
	/// <summary>
	/// The checks run in order, so a value containing Bubble gives 2 even if it also contains the
	/// mission prefix; ReadHarborData skips rows that give 2 or -1.
	/// </summary>
	private int CheckTypeFish(string name)
	{
		if(name.Contains("Bubble"))
		{
			return 2;
		}
		if(name.Contains("Misson:"))
		{
			return 1;
		}
		if(name==string.Empty)
		{
			return -1;
		}
		return 0;
	}

	/// <summary>
	/// For a value such as abcd12 with temp 4, the substring 12 is parsed and returned; non-digits
	/// after the prefix make int.Parse throw.
	/// </summary>
	private int CheckNum(string name ,int temp)
	{
		string returnName=name.Substring(temp);
		return int.Parse(returnName);
	}
    //Common=1
    //Uncommon=2
    //Rare=3
    //Very Rare=4
    public int returnStar(string name)
    {
        // Matching is exact and case-sensitive; any other rarity text, including text with extra
        // spaces, gives 0.
        if (name == "Common")
        {
            return 1;
        }
        if (name == "Uncommon")
        {
            return 2;
        }
        if (name == "Rare")
        {
            return 3;
        }
        if (name == "Very Rare")
        {
            return 4;
        }
        return 0;
    }
	
}

/// <summary>
/// Weighted loot table for one zone: CheckRegin fills LootTable through SetDropCurrency, and
/// calculateLoot picks an index into it.
/// </summary>
public class DropChance
{
	public List<DropCurrency> LootTable=new List<DropCurrency>();
	public List<DropCurrency>LootTableOrign=new List<DropCurrency>();
    /// <summary>
    /// Filled only by SetBubblePoint; the rolling methods here read LootTable alone.
    /// </summary>
    public List<DropCurrency> LootTableBubblePoint = new List<DropCurrency>();
	public DropChance()
	{

	}

	/// <summary>
	/// Sets the drop currency.
	/// </summary>
	/// <param name="encouterRate">Encouter rate.</param>
	/// <param name="name">Name.</param>
	/// <param name="typeIndex">Type index.</param>
	public void SetDropCurrency(int encouterRate,string Name,int typeIndex,int name,int tier,int rairty)
	{
		// encouterRate is the integer weight, Name is the fish number text and name is the row
		// index in the checkpoint list.
		DropCurrency currency=new DropCurrency();
		currency.Types=typeIndex;
		currency.encouterRate=encouterRate;
		currency.Name=Name;
		currency.name=name;
		currency.Tier=tier;
		currency.star=rairty;
		LootTable.Add(currency);
	 }
	public void SetBubblePoint(int encouterRate, string Name, int typeIndex, int name, int tier, int rairty)
	{
		
		DropCurrency currency=new DropCurrency();
		currency.Types=typeIndex;
		currency.encouterRate=encouterRate;
		currency.Name=Name;
		currency.name=name;
		currency.Tier=tier;
		currency.star=rairty;
		LootTableBubblePoint.Add(currency);
	}
	/// <summary>
	/// Sets the lootalble.
	/// </summary>
	/// <param name="type">Type "1": Fish normaly "2 Is change Bait</param>
	public void SetLootTable(int type)
	{
		
	}
	public void DropClear()
	{
		LootTable.Clear();
	}
	public void DropLootTableOrignClear()
	{
		LootTableOrign.Clear();
        Debug.Log("DropLootTableOrignClear" + LootTable.Count);
	}
	public void SetDropCurrencyClear()
	{
		LootTable.Clear();
		Debug.Log("SetDropCurrencyClear"+LootTable.Count);
	}
	public int GetLootTableCount()
	{
		return LootTable.Count;
	}
	/// <summary>
	/// num must be a valid index, such as one returned by calculateLoot; -1, or an index kept from
	/// before DropClear, throws.
	/// </summary>
	public DropCurrency GetDropCurrency(int num)
	{
		return LootTable[num];
	}
	/// <summary>
	///fish[6] shoes[m] startIndex=0 
	/// </summary>
	/// <returns>The data index of the fish or shoes.</returns>
	/// <param name="num">Number.</param>
	public int FishArrayIndex(int num)
	{
		int temp;
		// Fish numbers are 1-based and shoe numbers are already 0-based. A fish entry whose text
		// after four characters parses to 6 gives 5; a shoe entry whose text after five characters
		// parses to 3 gives 3.
		if(LootTable[num].Types==1)
		{
			temp= int.Parse(LootTable[num].Name.Substring(4));
			return  temp-1;
		}
		else
		{
			temp= int.Parse(LootTable[num].Name.Substring(5));
			return temp;
		}
	}
	public int calculateLootTutorial()
	{
        // The tutorial always picks index 1, so the table needs at least two entries.
        return  1;
	}
	/// <summary>
	/// Calculates the loot.
	/// </summary>
	/// <returns>The array index of Fish and  Shoes.</returns>
	public int calculateLoot()
	{
        Debug.Log("calculateLoot :" + LootTable.Count);
		// Walks the cumulative weights. With rates 30, 50 and 20 the total is 100; a random 65 is
		// not below 30 and drops to 35, which is below 50, so index 1 is returned.
		int lootWeightTotal = 0;

		for(int i = 0; i < LootTable.Count; i++)
		{
            
            Debug.Log("   !!!!  encouterRate" + LootTable[i].encouterRate+"  name:"+LootTable[i].name);
			lootWeightTotal += LootTable[i].encouterRate;
		}
		// Unity's integer Random.Range excludes its upper bound, so values run from 0 to the total
		// minus 1 and every unit of weight maps to exactly one entry.
		int randomWeightValue = UnityEngine.Random.Range(0, lootWeightTotal);
       
        for (int i = 0; i < LootTable.Count; ++i)
        {
            
			if(randomWeightValue<LootTable[i].encouterRate)
			{
				return i;
			}
			randomWeightValue -= LootTable[i].encouterRate;		
         
            
        }
		// Reached only when the table is empty or its weights sum to 0.
		return -1;
	}
}
/// <summary>
/// One loot entry: Types 1 for fish and other values for shoes, name for the row index, Name for
/// the fish number text, and encouterRate for the integer weight.
/// </summary>
public class DropCurrency
{
	public int Types;
	public int name;
	public string Name;
	public int encouterRate;
	public int Tier;
    public int star;
}
/// <summary>
/// Persists mission progress and records in PlayerPrefs. Progress, completion and quest keys append
/// Global.gameSence then Global.checkPoint, so scene 1 checkpoint 3 uses SaveGame_13; weights and
/// lengths each use a single key shared across scenes.
/// </summary>
public class SavaData
{
	/// <summary>
	/// Target count for each goal, taken from the mission's FishIndex.
	/// </summary>
	private int[] FishIndex;
	/// <summary>
	/// Accepted fish numbers, or -1 when any fish counts.
	/// </summary>
	private int[] FishNO;
    private int Type;
    public SavaData()
	{
	}
	/// <summary>
	/// Keeps references to the mission's arrays rather than copies.
	/// </summary>
	public void InitalcurrentGameFish(int[] fishIndex,int[]fishNO,int type)
	{
        FishIndex = fishIndex;
		FishNO =fishNO;
		Type=type;
	}
	public int[] GetFishIndexMust()
	{
		return FishIndex;
	}
	public int[] GetFishNOMust()
	{
		return FishNO;
	}
	public int GetMissionType()
	{
		return Type;
	}
    public void SetSaveGameComplete(int value)
    {
        string name = "SaveGame_" + Global.gameSence + Global.checkPoint;
        PlayerPrefs.SetInt(name, value);
        Debug.Log(" @@ SetSaveGameComplete  name: " + name+"  value: "+value+"  Global.gameSence"+Global.gameSence+" Global.checkPoint"+Global.checkPoint);
    }
    public void SetSaveGameComplete(int value, int Sence, int checkPoint)
    {
        string name = "SaveGame_" + Sence + checkPoint;
        PlayerPrefs.SetInt(name, value);
        Debug.Log(" @@ SetSaveGameComplete  name: " + name + "  value: " + value);
    }
    public int GetSaveGameComplete()
    {
        // A missing key is first written as 0, so a checkpoint that has never been played reads as
        // not complete.
        string name = "SaveGame_" + Global.gameSence + Global.checkPoint;
        if (!PlayerPrefs.HasKey(name))
        {
            SetSaveGameComplete(0);
        }
        Debug.Log(" @@ GetSaveGameComplete  name: " + name + " GetValue:" + PlayerPrefs.GetInt(name));
        return PlayerPrefs.GetInt(name);
    }
    public int GetSaveGameComplete(int Sence, int checkPoint)
    {
        string name = "SaveGame_" + Sence + checkPoint;
        if (!PlayerPrefs.HasKey(name))
        {
            SetSaveGameComplete(0, Sence, checkPoint);
        }
        Debug.Log(" @@ GetSaveGameComplete value  name: " + name + " GetValue:" + PlayerPrefs.GetInt(name));
        return PlayerPrefs.GetInt(name);
    }
	public void SetSaveTutorial(int value)
	{
		string name = "SaveTutorial";
		PlayerPrefs.SetInt(name, value);
	}
	public int GetSaveTutorial()
	{
		string name = "SaveTutorial";
		if (!PlayerPrefs.HasKey(name))
		{
			SetSaveTutorial(0);
		}
		return PlayerPrefs.GetInt(name);
	}
	/// <summary>
	/// Sets the save fish data.
	/// </summary>
	/// <param name="fishNO">Fish no.</param>
    public void SetSaveFishData(string fishNO)
	{
        // Saved per-goal counts for the current scene and checkpoint; names containing Shoes never
        // count.
        int[] temp = GetSaveFish();
		
		if(!fishNO.Contains("Shoes"))
		{
			// Type 1 counts any fish in slot 0 up to its target, and type 4 counts only listed
			// fish in slot 0. Types 2 and 3 count a matching fish in the slot of its goal.
			// Reaching a target returns without saving.
			switch(Type)
			{
				case 1:
                    if (temp[0] >= FishIndex[0])
                    {
                        return;
                    }
                    temp[0] += 1;
                    SetSaveFish(temp);
					break;
				case 4:
				{
                    for (int i = 0; i < FishNO.Length; i++)
                    {
                        // Example for type 3 with FishNO [12, 7] and targets [3, 2]: a catch whose
                        // number parses to 7 raises temp[1] unless it already holds 2.
                        if (CheckNum(fishNO, 4) == FishNO[i])
                        {
                            if (temp[0] >= FishIndex[0])
                            {
                                return;
                            }
                            temp[0] += 1;
                            SetSaveFish(temp);
                        }
                    }
				}
					break;
				default:
				{
                        for (int i = 0; i < FishNO.Length; i++)
						{
							if (CheckNum(fishNO, 4) == FishNO[i])
                            {
								if (temp[i] >= FishIndex[i])
								{
									return;
								}
								temp[i]++;
								SetSaveFish(temp);
							}
						}
					
				}
					break;
			}
	
		}
	}
    public bool CheckGameFinish()
    {
        int[] currentFish = GetSaveFish();
        bool finish = false;
        // Types 1 and 4 compare the single total with its target; other types need every goal's
        // count to equal its target.
        switch (Type)
        {
            case 1:
                if (FishIndex[0] == currentFish[0])
                {
                    finish = true;
                }
                break;
            case 4:
                if (FishIndex[0] == currentFish[0])
                {
                    finish = true;
                }
                break;
            default:
                finish = true;
                for (int j = 0; j < FishNO.Length; j++)
                {
                    if (FishIndex[j] != currentFish[j])
                    {
                        finish = false;
                    }
                }
             
				break;
        }
        if (finish)
        {
            // Writes the completion flag for the current scene and checkpoint, which stops further
            // counting in ReadData.SetFishGameRecord.
            SetSaveGameComplete(1);
			return true;
        }
		else
		{
			return false;
		}
        
    }
	public void SetSaveFish(int[] value)
	{
		string name = "SaveGameFish"+"_" + Global.gameSence+Global.checkPoint;
		
		PlayerPrefsX.SetIntArray(name, value);
	}
	public int[] GetSaveFish()
	{
		string name = "SaveGameFish" + "_" + Global.gameSence + Global.checkPoint;
	
		// A missing key is seeded from PlayerPrefsX.GetIntArray with default 0 and length
		// FishNO.Length, so InitalcurrentGameFish must have run first.
		if(!PlayerPrefs.HasKey(name))
		{
			int[]save=PlayerPrefsX.GetIntArray(name,0,FishNO.Length);
			SetSaveFish(save);
		}
		return PlayerPrefsX.GetIntArray(name);
	}

	public void SetSaveFishWeight(string fishNo,float weight)
	{
        float[] getSaveWeight;
        int FishNumIndex;
        // Fish numbers start after four characters and shoe numbers after five; both index the one
        // weight array.
        if (!fishNo.Contains("Shoes"))
        {
            getSaveWeight = GetSaveFishWeight();
            FishNumIndex = CheckNum(fishNo, 4);
        }
        else
        {
            getSaveWeight = GetSaveFishWeight();
            FishNumIndex = CheckNum(fishNo, 5);
        }
        // Keeps the best weight: an equal or heavier catch overwrites the slot, and a lighter one
        // returns without saving.
        if (getSaveWeight[FishNumIndex] <= weight)
        {
            getSaveWeight[FishNumIndex] = weight;
        }
        else
        {
            return;
        }
        string name = "SaveGameFishWeight";
        PlayerPrefsX.SetFloatArray(name, getSaveWeight);
	}
	public float GetSaveFishWeight(string name)
	{
		float[] getSaveWeight;
		int FishNumIndex;
		if(!name.Contains("Shoes"))
		{
			 getSaveWeight = GetSaveFishWeight();
			 FishNumIndex = CheckNum(name, 4);
		}
		else
		{
			getSaveWeight = GetSaveFishWeight();
			FishNumIndex = CheckNum(name, 5);
		}
		return  getSaveWeight[FishNumIndex];
	}
	public float[] GetSaveFishWeight()
	{
		string name="SaveGameFishWeight";
		if(!PlayerPrefs.HasKey(name))
		{
			
			// The first time the key is missing, it is seeded with default 0f and a length one
			// more than ReadFishData's count.
			float[] temp=PlayerPrefsX.GetFloatArray(name,0f,ReadFishData.Instance.GetFishLength()+1);
			PlayerPrefsX.SetFloatArray(name,temp);
		}
		return  PlayerPrefsX.GetFloatArray(name);
	}
	public void SetSaveFishLength(string fishNo,int length)
	{
        // Only fish lengths are recorded; shoe names are ignored.
        if (!fishNo.Contains("Shoes"))
        {
            int[] getSaveLength;
            getSaveLength = GetSaveFishLength();
            int FishNumIndex;
            FishNumIndex = CheckNum(fishNo, 4);
            // Same best-value rule as for weights: an equal or longer length replaces the slot,
            // and a shorter one returns.
            if (getSaveLength[FishNumIndex] <= length)
            {
                getSaveLength[FishNumIndex] = length;
            }
            else
            {
                return;
            }
            string name = "SaveGameFishLength";
            Debug.Log("  #####   Record FisgLength: Name:" + fishNo + "  Length:" + getSaveLength[FishNumIndex]);
            PlayerPrefsX.SetIntArray(name, getSaveLength);
        }
	}
	public int GetSaveFishLength(string name)
	{
		int[] getSaveLength;
		int FishNumIndex;
		if(!name.Contains("Shoes"))
        {

            getSaveLength = GetSaveFishLength();
			 FishNumIndex = CheckNum(name, 4);
		}
		else
		{
			
            getSaveLength = GetSaveFishLength();
			 FishNumIndex = CheckNum(name, 5);
		}
		return  getSaveLength[FishNumIndex];
	}
	/// <summary>
	/// Reads the length array using a shoe number taken after five characters.
	/// </summary>
	public int GetSaveShoseLength(string name)
	{
        int[] getSaveLength = GetSaveFishLength();
        int FishNumIndex = CheckNum(name, 5);
		return getSaveLength[FishNumIndex];
	}
	
	public int[] GetSaveFishLength()
	{
		string name="SaveGameFishLength";
		if(!PlayerPrefs.HasKey(name))
		{
			// The first time the key is missing, it is seeded with default 0 and a length equal to
			// ReadFishData's count.
			int[] temp=PlayerPrefsX.GetIntArray(name,0,ReadFishData.Instance.GetFishLength());
			
			PlayerPrefsX.SetIntArray(name,temp);
		}
		return  PlayerPrefsX.GetIntArray(name);
	}
	//true=> New Record
	//false => Not New Record
	public void SetSaveQuestGame(int value)
	{
		// Flag for each scene and checkpoint, read by ReadData.CheckQuestFishGame; it stays 0
		// until that method first runs.
		string name = "SaveQuestGame"+"_" + Global.gameSence+Global.checkPoint;
        Debug.Log("  SetSaveQuestGame  name:  " + name + "  value:" + value);
		PlayerPrefs.SetInt(name, value);
	}
	public int GetSaveQuestGame()
	{
		string name = "SaveQuestGame"+"_" + Global.gameSence+Global.checkPoint;
        if (!PlayerPrefs.HasKey(name))
        {
            SetSaveQuestGame(0);
        }
         Debug.Log("  GetSaveQuestGame  name:  " + name + "  value:" + PlayerPrefs.GetInt(name));
        return PlayerPrefs.GetInt(name);

	}
	/// <summary>
	/// Checks the number.
	/// FISHNO:601
	/// Shose :501
	/// input Fish:601
	/// input SHose:501
	/// </summary>
    /// <param name="name">Name.</param>
    /// <param name="temp">Temp  input 4 mean Fish ,input  5 mean Sholes</param>
    private int CheckNum(string name, int temp)
	{
		// Same rule as ReadGameData.CheckNum: temp 4 for fish numbers and 5 for shoes, with the
		// rest parsed as an integer.
		string tempName=name.Substring(temp);
        Debug.Log(" tempName: " + tempName+"  name:"+name+"   temp:"+temp);
		return int.Parse(tempName);
	}
}
