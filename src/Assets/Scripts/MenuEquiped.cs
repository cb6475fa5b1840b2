/*
 * Drives a shop and equipment menu that shows one rod or bait at a time. The player can step
 * through the entries, buy them with Global.TotalMoney and equip them. An init call,
 * InitalMenuEquiped or SetIMenuEquiped, picks the category, loads its length and first entry, and
 * on a first run seeds the owned-flags array in PlayerPrefs. After that, input calls NextArrow and
 * PrevArrow, Key1 or Key1Equipment, and Key2, with SencePage acting as a small state machine for
 * the dialogs. EquipValue, currentEquip, price and buyEqu are shared state that EquipedData
 * refreshes for whichever entry is on screen; ownership is kept per category as an int array of
 * 0/1 flags through PlayerPrefsX.
 */
using UnityEngine;
using UnityEngine.UI;
using VRFishingGameKit.FishRod;

public class MenuEquiped : MonoBehaviour
{
    //設付替換
    [SerializeField] private GameObject Equiped = null;
    [SerializeField] private Text EquipedName = null;
    [SerializeField] private Text Money = null;
    /// <summary>
    /// Price panel. Whether it is assigned switches the arrows: when it is null, NextArrow and
    /// PrevArrow go through equipPage and land only on owned entries; when it is set, they step
    /// through every entry.
    /// </summary>
    [SerializeField] private GameObject MoneyObject = null;
    [SerializeField] private Image EquipedImage = null;
    [SerializeField] private GameObject LockObject = null;
    [SerializeField] private GameObject mBuyEquip = null;
    /// <summary>
    /// Button group of the buy dialog; Key1 and Key1Equipment read index 0 as confirm.
    /// </summary>
    [SerializeField] private ButtonMove BuyEquip = null;
    [SerializeField] private GameObject moneyEnough = null;
    [SerializeField] private Text TotalMoney = null;
    [SerializeField] private ButtonMove EquButton = null;
    /// <summary>
    /// Played by state name ("Normal", "Highlighted") from EquipedData and after a purchase.
    /// </summary>
    [SerializeField] private Animator EquButtonAnimator;
    [SerializeField] private GameObject AsktoEquip = null;
    /// <summary>
    /// Button group of the equip prompt; index 0 confirms equipping.
    /// </summary>
    [SerializeField] private ButtonMove asktoEquip = null;

    //能力比較
    [SerializeField] private Image ImageBar1 = null;
    /// <summary>
    /// Together with ImageBar1, these bars compare stats: for rods they show DistanceBoost,
    /// tesionbonus and RareFishbonus, for bait bar 1 is Attraction/15 and bar 2 is FishSizebonus,
    /// while Text3 names the water types.
    /// </summary>
    [SerializeField] private Image ImageBar2 = null;
    [SerializeField] private Image ImageBar3 = null;
    [SerializeField] private Text Text3 = null;



    private enum EquipType
    {
        Rod,
        Bait,
    }//比對類別

    /// <summary>
    /// Holds an EquipType value; every per-category switch in this class branches on it, and a
    /// value other than Rod or Bait makes those switches do nothing.
    /// </summary>
    private int EquipValue;//魚竿=0 魚餌=1
    /// <summary>
    /// Taken from the data reader's table length; it bounds arrow wrapping and sizes a newly seeded
    /// owned-flags array.
    /// </summary>
    private int EquipLength;//存有多少魚竿
    /// <summary>
    /// Index of the entry on screen, which need not be the equipped one; Key1 and Key1Equipment act
    /// on it.
    /// </summary>
    private int currentEquip;//目前的裝備
    /// <summary>
    /// Category segment of the sprite path, "FishRod" or "Bait"; it must be set before
    /// SetEquipedImage runs.
    /// </summary>
    private string File;

    /// <summary>
    /// Cached by SetRodData and SetBaitData for the shown entry, so Key1 can check it against the
    /// total and deduct it.
    /// </summary>
    private int price;//價錢


    //編號
    private string EquNo;
    private string EquDetail;

    /// <summary>
    /// 1 when the shown entry is owned and 0 when not, copied from the stored flag, or forced to 1
    /// while SavaData is set.
    /// </summary>
    private int buyEqu;//購買裝備
    private string Path = "Shop/";//路徑

    private enum EquipPage//漁場所在場景上的UI
    {
        equipPage,
        buyPage,
        moneyEnoughPage,
        AsktoEquip,
        max,
    }
    /// <summary>
    /// Current EquipPage as an int; Key1, Key1Equipment, Key2 and both arrows branch on it.
    /// </summary>
    private int SencePage;
    //儲存資料
    private bool SavaData; 

    //-----------------------------漁餌-----------------------------
    public void SetBaitNo(int num)
    {
        // Writes the equipped bait index to the shared Global value and also stores it under
        // "BaitSwitchNum".
        Global.BaitSwitchNum = num;
        PlayerPrefs.SetInt("BaitSwitchNum", Global.BaitSwitchNum);
    }

    public void CheckBaitEquiped(int num)
    {
        // The equipped marker shows only when the given index matches the equipped bait.
        if (Global.BaitSwitchNum == num)
        { Equiped.SetActive(true); }
        else
        {
            Equiped.SetActive(false);
        }
    }

    public void GetBaitDataLength()
    {
        EquipLength = ReadBaitData.Instance.GetBaitLength();
    }

    public void SetBaitData(int num)
    {
        // Fills the name, bars, water-type label and price for one bait row. Example: Attraction 6
        // gives bar 1 a fill of 6/15 = 0.4.
        ReadBaitData.BaitDic baitdate = ReadBaitData.Instance.GetBaitData(num);
        EquipedName.text = baitdate.Name;
        ImageBar1.fillAmount = baitdate.Attraction / 15f;//吸引能力值/15
        // A zero stat is nudged to 0.01 so the bar still shows a sliver.
        if (ImageBar1.fillAmount == 0) { ImageBar1.fillAmount += 0.01f; }
        ImageBar2.fillAmount = (baitdate.FishSizebonus);//魚大小倍率
        if (ImageBar2.fillAmount == 0) { ImageBar2.fillAmount += 0.01f; }
        // Contains is a substring test, so any Scene text holding "All" wins over "Fresh", and
        // text with neither is labelled Salt.
        if (baitdate.Sence.Contains("All")) { Text3.text = "Fresh / Salt"; }
        else if (baitdate.Sence.Contains("Fresh"))
        { Text3.text = "Fresh"; }
        else { Text3.text = "Salt"; }
        //新增傳出數值
         if(Money!=null)
        { Money.text = (baitdate.price).ToString(); }
         // Cached even when no price label is assigned, because Key1's affordability check uses
         // it.
         price = baitdate.price;
    }
    public int GetBaitPlayerPrefs(int num)
    {
        // While SavaData is set, every bait counts as owned and the stored flags are not read.
        if (SavaData)
        {
            return 1;
        }
        // The flags array is indexed by bait number, with 1 meaning owned.
        int[] BuyRodArray = PlayerPrefsX.GetIntArray("buyBaitArray");
        return BuyRodArray[num];

    }
    public void setBaitPlayerPrefs(int num)
    {

        // Read-modify-write of the whole array: the flag is set in the loaded copy and the array
        // is saved back under the same key.
        int[] BuyRodArray = PlayerPrefsX.GetIntArray("buyBaitArray");
        BuyRodArray[num] = 1;
        PlayerPrefsX.SetIntArray("buyBaitArray", BuyRodArray);
    }

    //----------------------------魚竿-----------------------------
    public void SetRodNo(int num)
    { 

        // Writes the equipped rod index to Global and stores it under "FishRodNum".
        Global.FishRodNum = num;
        PlayerPrefs.SetInt("FishRodNum", Global.FishRodNum);

    }
    public void BuyRod()
    {
    }

    public void CheckRodEquiped(int num)
    {
        if (Global.FishRodNum == num)
        { Equiped.SetActive(true); }
        else
        {
            Equiped.SetActive(false);
        }
    }

    public void GetRodDataLength()
    {
        EquipLength = ReadFishRodData.Instance.GetFishRodLength();
    }

    public void SetRodData(int num)
    {
        // Rod stats go straight into the fill amounts, so they are read as already being on a 0–1
        // scale; a zero value gets 0.01 so the bar stays visible.
        ReadFishRodData.FishRodDic rodDate = ReadFishRodData.Instance.GetFishRodData(num);
        EquipedName.text = rodDate.Name;
        ImageBar1.fillAmount = rodDate.DistanceBoost;
        if (rodDate.DistanceBoost == 0) { ImageBar1.fillAmount += 0.01f; }
        ImageBar2.fillAmount = rodDate.tesionbonus;
        if (rodDate.tesionbonus == 0) { ImageBar2.fillAmount += 0.01f; }
        ImageBar3.fillAmount = rodDate.RareFishbonus;
        if (rodDate.RareFishbonus == 0) { ImageBar3.fillAmount += 0.01f; }
        //新增傳出數值
        if(Money!=null)
        { Money.text = (rodDate.price).ToString(); }
        price = rodDate.price;
    }
    public int GetRodPlayerPrefs(int num)
    {

        // Same override as for bait: SavaData makes every rod report as owned.
        if (SavaData)
        {
            return 1;
        }
        int[] BuyRodArray = PlayerPrefsX.GetIntArray("buyFishRodArray");
        return BuyRodArray[num];

    }
    public void setRodPlayerPrefs(int num)
    {

        // Same read-modify-write as setBaitPlayerPrefs, on the rod key.
        int[] BuyRodArray = PlayerPrefsX.GetIntArray("buyFishRodArray");
        BuyRodArray[num] = 1;
        PlayerPrefsX.SetIntArray("buyFishRodArray", BuyRodArray);
    }
    //--------------------------Add
    public void CheckFishRodEquAdd(int currentRod)
    {
        for (int i = currentRod; i < EquipLength; i++)
        {
        }
    }
    public void CheckFishRodEquLess(int currentRod)
    {
        for (int i = currentRod; i <= 0; i--)
        {
        }
    }


    //--------------------------------------------------------------
    public void SetSavaData(bool visible)
    {
        SavaData = visible;
    }


    /// <summary>
    /// Resets the menu to entry 0 of the chosen category. It refreshes the money text, hides the
    /// marker and price panel, loads the length and row 0, and on a first run seeds the owned flags
    /// so entry 0 starts owned.
    /// </summary>
    public void InitalMenuEquiped(int equipValue)
    {
        InitalMoney();
        Equiped.SetActive(false);
        if(MoneyObject!=null)
        {
            MoneyObject.SetActive(false);

        }
        EquipValue = equipValue;
        SencePage = 0;
        currentEquip = 0;
        switch (EquipValue)
        {
            case (int)EquipType.Rod:
                {
                    // Length is fetched first because the seed array below is sized from it; File
                    // is set before SetEquipedImage builds the sprite path.
                    GetRodDataLength();
                    File = "FishRod";
                    SetRodData(0);
                    CheckRodEquiped(0);
                    
                    // The array is saved only when the key is missing, so an existing save is
                    // never replaced; with 4 rods a first run stores {1,0,0,0}.
                    int [] buyFishRodArray = new int[EquipLength];
                    if (!PlayerPrefs.HasKey("buyFishRodArray"))
                    {
                        buyFishRodArray[currentEquip] = 1;
                        PlayerPrefsX.SetIntArray("buyFishRodArray", buyFishRodArray);
                    }
            
                   
                }
                break;
            case (int)EquipType.Bait:
                {
                    GetBaitDataLength();
                    File = "Bait";
                    SetBaitData(0);
                    CheckBaitEquiped(0);

                    int[] buyBaitArray = new int[EquipLength];
                    if (!PlayerPrefs.HasKey("buyBaitArray"))
                    {
                        buyBaitArray[currentEquip] = 1;
                        PlayerPrefsX.SetIntArray("buyBaitArray", buyBaitArray);
                    }
                  
                }
                break;
        }
        SencePage = 0;//equipPage
        currentEquip = 0;
        LockObject.SetActive(false);
        mBuyEquip.SetActive(false);
        if(moneyEnough!=null)
        { moneyEnough.SetActive(false); }
        SetEquipedImage(0);
        // Entry 0 is treated as owned, matching the seeded flag.
        buyEqu = 1;

    }


    /// <summary>
    /// Like InitalMenuEquiped, but opens on the currently equipped entry taken from Global, so a
    /// first-run seed marks that index as owned.
    /// </summary>
    public void SetIMenuEquiped(int equipValue)
    {
        Debug.Log("!!!!!!!!!!!!!SetMenu");
        InitalMoney();
        Equiped.SetActive(false);
        if (MoneyObject != null)
        {
            MoneyObject.SetActive(false);

        }
        EquipValue = equipValue;
        SencePage = 0;
        switch (EquipValue)
        {
            case (int)EquipType.Rod:
                {
                    currentEquip = Global.FishRodNum;
                    GetRodDataLength();
                    File = "FishRod";
                    SetRodData(Global.FishRodNum);
                    CheckRodEquiped(Global.FishRodNum);

                    int[] buyFishRodArray = new int[EquipLength];
                    if (!PlayerPrefs.HasKey("buyFishRodArray"))
                    {
                        buyFishRodArray[currentEquip] = 1;
                        PlayerPrefsX.SetIntArray("buyFishRodArray", buyFishRodArray);
                    }

                }
                break;
            case (int)EquipType.Bait:
                {
                    currentEquip = Global.BaitSwitchNum;
                    GetBaitDataLength();
                    File = "Bait";
                    SetBaitData(Global.BaitSwitchNum);
                    CheckBaitEquiped(Global.BaitSwitchNum);

                    int[] buyBaitArray = new int[EquipLength];
                    if (!PlayerPrefs.HasKey("buyBaitArray"))
                    {
                        buyBaitArray[currentEquip] = 1;
                        PlayerPrefsX.SetIntArray("buyBaitArray", buyBaitArray);
                    }

                }
                break;
        }

        LockObject.SetActive(false);
        mBuyEquip.SetActive(false);
        if (moneyEnough != null)
        { moneyEnough.SetActive(false); }
        // Shows the sprite of the equipped entry rather than entry 0.
        SetEquipedImage(currentEquip);
        buyEqu = 1;
    }

    public int GetSencePage()
    { return SencePage; }
    //換裝完 不紀錄是否有換裝
    public void InitalMenuEquipednotSava(bool visible)
    {
        // Ignores its argument and always clears SavaData, so later ownership checks read the
        // stored flags again.
        SavaData = false;
    }

    /// <summary>
    /// Confirm key. On the list, an owned entry that is not already equipped opens the equip
    /// prompt. An unowned entry opens the buy dialog if Global.TotalMoney covers price, and
    /// otherwise the not-enough-money notice. Inside a dialog, the key confirms the choice or falls
    /// back to Key2.
    /// </summary>
    public void Key1()
    {
        switch (SencePage)
        {
            case (int)EquipPage.equipPage:
                {
                    //判斷是否購買-若有 則詢問是否要裝備  buyequ=1 Have
                    if (buyEqu == 1)
                    {

                        switch (EquipValue)
                        {
                            case (int)EquipType.Rod:
                                {
                                    // Already equipped, so there is nothing to ask and the key is
                                    // ignored.
                                    if (currentEquip == Global.FishRodNum) { return; }
                                }
                                break;
                            case (int)EquipType.Bait:
                                {
                                    if (currentEquip == Global.BaitSwitchNum) { return; }

                                }
                                break;
                        }

                        SencePage = (int)EquipPage.AsktoEquip;
                        AsktoEquip.SetActive(true);
                        asktoEquip.OnButton(0);
                        return;
                    }
                    else
                    {
                        //否則判斷金錢是否可購買
                        if ((Global.TotalMoney - price) >= 0)
                        {
                            // Exactly enough money counts as affordable: with 300 and a price of
                            // 300 the difference is 0, and the buy dialog opens.
                            mBuyEquip.SetActive(true);
                            SencePage = (int)EquipPage.buyPage;
                            BuyEquip.OnButton(0);
                        }
                        else
                        {
                            SencePage = (int)EquipPage.moneyEnoughPage;
                            moneyEnough.SetActive(true);
                        }

                    }

                }
                break;
            case (int)EquipPage.buyPage:
                {
                    // Button 0 confirms the purchase; any other index closes the dialog through
                    // Key2.
                    if (BuyEquip.GetButtonIndex() == 0)
                    {
                        buyEqu = 1;
                        SoundPlay.Instance.PlayMainSound("UI/purchase SFX");
                        // Money is deducted before the ownership flag is saved, and InitalMoney
                        // then refreshes the total label.
                        Global.TotalMoney -= price;
                        InitalMoney();
                        LockObject.SetActive(false);
                        MoneyObject.SetActive(false);
                        switch (EquipValue)
                        {
                            case (int)EquipType.Rod:
                                { setRodPlayerPrefs(currentEquip); }
                                break;
                            case (int)EquipType.Bait:
                                { setBaitPlayerPrefs(currentEquip); }
                                break;
                        }

                        EquButtonAnimator.Play("Normal");
                        mBuyEquip.SetActive(false);
                        // After a purchase, control goes straight into the equip prompt instead of
                        // back to the list.
                        SencePage = (int)EquipPage.AsktoEquip;
                        AsktoEquip.SetActive(true);
                        asktoEquip.OnButton(0);
                        return;//只跳下一個 
                    }

                    Key2();
                }
                break;
            case (int)EquipPage.moneyEnoughPage:
                {
                    Key2();
                }
                break;
            case (int)EquipPage.AsktoEquip:
                {
                    // Equipping stores the index through SetRodNo or SetBaitNo; whichever button
                    // was chosen, Key2 then closes the prompt.
                    if (asktoEquip.GetButtonIndex() == 0)
                    {

                        switch (EquipValue)
                        {
                            case (int)EquipType.Rod:
                                {
                                    SetRodNo(currentEquip);
                                    Equiped.SetActive(true);
                                }
                                break;
                            case (int)EquipType.Bait:
                                {
                                    SetBaitNo(currentEquip);
                                    Equiped.SetActive(true);
                                }
                                break;
                        }
                    }
                    
                    Key2();
                }
                break;
        }
    }
    /// <summary>
    /// Confirm key for the variant where confirming equips at once. An owned entry opens the
    /// dialog, and confirming sets the equipped index and calls FishRodManger (and, for bait,
    /// ReadData) to swap the item in the scene.
    /// </summary>
    public void Key1Equipment()//船內 購買
    { 
        switch (SencePage)
        {
            case (int)EquipPage.equipPage:
                {
                    //判斷是否購買
                    if (buyEqu == 0)
                    {//沒購買過
                        return;//不可換裝備
                    }

                    EquButton.ButtonPress();
                    mBuyEquip.SetActive(true);
                    SencePage = (int)EquipPage.buyPage;
                    // With a price panel present, the button plays Disabled instead of button 0
                    // being pre-selected.
                    if(MoneyObject!=null)
                    {EquButton.ButtonAnimatorPlay("Disabled");}//購買已清空
                    else
                    {
                        BuyEquip.OnButton(0);
                    }
                }
                break;
            case (int)EquipPage.buyPage:
                {
                    Debug.Log("buyPagebuyPagebuyPagebuyPage");
                    //是否購買
                    if (BuyEquip.GetButtonIndex() == 0)
                    {
                        switch (EquipValue)
                        {
                            case (int)EquipType.Rod:
                                {
                                    SetRodNo(currentEquip);
                                    Equiped.SetActive(true);
                                    FishRodManger.Instance.ChangeFishRod();
                                    Debug.Log(" Equiped  " + Equiped);
                                }
                                break;
                            case (int)EquipType.Bait:
                                {
                                    SetBaitNo(currentEquip);
                                    Equiped.SetActive(true);
                                    FishRodManger.Instance.ChangeBait(); 
                                    ReadData.Instance.ChangeBait();
                                    Debug.Log(" Equiped  " + Equiped);
                                }
                                break;
                        }
                    }

                    // Runs whether or not the choice was confirmed, which returns to the list.
                    Key2();

                }
                break;
        }
    }

/// <summary>
/// Back key: closes whichever dialog is open and sets SencePage back to the list; on the list
/// itself it does nothing.
/// </summary>
public void Key2()
    {
        Debug.Log("  ####### Key2  " + SencePage);
        switch (SencePage)
        {
            case (int)EquipPage.equipPage:
                {
                   //不給離開 從關卡才能離開
                }
                break;
            case (int)EquipPage.buyPage:
                {
                    SencePage = (int)EquipPage.equipPage;
                    mBuyEquip.SetActive(false);
                }
                break;
            case (int)EquipPage.moneyEnoughPage:
                {
                    SencePage = (int)EquipPage.equipPage;
                    moneyEnough.SetActive(false);
                }
                break;
            case (int)EquipPage.AsktoEquip:
                {
                    SencePage = (int)EquipPage.equipPage;
                    AsktoEquip.SetActive(false);
                }
                break;
        }
    }
    /// <summary>
    /// Moves to the next owned entry (direction 1) or the previous one (any other value), wrapping
    /// around. Example with 5 entries, owned flags {1,0,1,0,0} and currentEquip 2: going forward
    /// finds nothing at 3–4, wraps, and lands on 0.
    /// </summary>
    public void equipPage(int direction)
    {
        if (direction == 1)
        {
            //看隔壁沒有  沒有的話 回頭看
            for (int i = currentEquip + 1; i < EquipLength; i++)
            {
                // Each probe overwrites buyEqu, so if no other entry is owned, currentEquip stays
                // unchanged while buyEqu holds the flag of the last index read.
                switch (EquipValue)
                {
                    case (int)EquipType.Rod:
                        { buyEqu = GetRodPlayerPrefs(i); }
                        break;
                    case (int)EquipType.Bait:
                        { buyEqu = GetBaitPlayerPrefs(i); }
                        break;
                }
                if (buyEqu == 1)
                {
                    currentEquip = i;
                    EquipedData(currentEquip);
                    return;
                }

            }
            // Wrap-around pass from the start up to, but not including, the current entry.
            for (int i = 0; i < currentEquip; i++)
            {
                switch (EquipValue)
                {
                    case (int)EquipType.Rod:
                        { buyEqu = GetRodPlayerPrefs(i); }
                        break;
                    case (int)EquipType.Bait:
                        { buyEqu = GetBaitPlayerPrefs(i); }
                        break;
                }
                if (buyEqu == 1)
                {
                    currentEquip = i;
                    EquipedData(currentEquip);

                    return;
                }
            }

        }
        else
        {
            //trace down
            for (int i = currentEquip - 1; i >= 0; i--)
            {
                switch (EquipValue)
                {
                    case (int)EquipType.Rod:
                        { buyEqu = GetRodPlayerPrefs(i); }
                        break;
                    case (int)EquipType.Bait:
                        { buyEqu = GetBaitPlayerPrefs(i); }
                        break;
                }
                if (buyEqu == 1)
                {
                    currentEquip = i;
                    EquipedData(currentEquip);

                    return;
                }

            }
            // Backward wrap-around from the last entry down to just above the current one.
            for (int i = EquipLength-1; i > currentEquip; i--)
            {
                switch (EquipValue)
                {
                    case (int)EquipType.Rod:
                        { buyEqu = GetRodPlayerPrefs(i); }
                        break;
                    case (int)EquipType.Bait:
                        { buyEqu = GetBaitPlayerPrefs(i); }
                        break;
                }
                if (buyEqu == 1)
                {
                    currentEquip = i;
                    EquipedData(currentEquip);

                    return;
                }
            }
        }
    }
        
    /// <summary>
    /// On the list, steps forward; in a dialog, moves the button selection.
    /// </summary>
    public void NextArrow()
    {
        switch (SencePage)
        {
            case (int)EquipPage.equipPage:
                {
                    if (MoneyObject== null)
                    { equipPage(1); return; }
                    // Wraps to the first entry: at the last index the value is set to -1, so the
                    // increment gives 0.
                    if (currentEquip >= EquipLength - 1) { currentEquip = -1; }//歸零從新計算
                    currentEquip += 1;
                    EquipedData(currentEquip);

                }
                break;
            case (int)EquipPage.buyPage:
                {
                    BuyEquip.NextButton();
                }
                break;
            case (int)EquipPage.AsktoEquip:
                {
                    asktoEquip.NextButton();
                }
                break;
        }
    }
    public void PrevArrow()
    {
        switch (SencePage)
        {
            case (int)EquipPage.equipPage:
                {
                    if(MoneyObject==null)
                    { equipPage(0);return; }
                    // At 0 the value becomes EquipLength, so the decrement lands on the last
                    // entry; with 5 entries it gives 4.
                    if (currentEquip == 0) { currentEquip = EquipLength; }//歸零從新計算
                    currentEquip -= 1;
                    EquipedData(currentEquip);



                }
                break;

            case (int)EquipPage.buyPage:
                {
                    BuyEquip.PrevButton();
                }
                break;
            case (int)EquipPage.AsktoEquip:
                {
                    asktoEquip.PrevButton();
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Refreshes everything for one entry: stats, equipped marker, the ownership flag into buyEqu,
    /// and the sprite. It then sets the button and price panel according to ownership and whether
    /// the price panel exists.
    /// </summary>
    public void EquipedData(int num)
    {
        switch (EquipValue)
        {
            case (int)EquipType.Rod:
                {


                    SetRodData(num);
                    CheckRodEquiped(num);
                    buyEqu = GetRodPlayerPrefs(num);

                }
                break;
            case (int)EquipType.Bait:
                {

                    SetBaitData(num);
                    CheckBaitEquiped(num);
                    buyEqu = GetBaitPlayerPrefs(num);

                }
                break;
        }
        SetEquipedImage(num);
        if (buyEqu == 1)
        {
            Debug.Log("buyEqu==1  Have");
            // Owned with a price panel: the price is hidden and the equip button is hidden with
            // its Normal state played; without the panel, the button is shown.
            if(MoneyObject!=null)
            {
                MoneyObject.SetActive(false);
                EquButton.ButtonVisible(0,false);
                EquButtonAnimator.Play("Normal");
                Debug.Log("Play Normal");
            }
            else
            { EquButton.ButtonVisible(0,true); }

            }
        else
        {
            Debug.Log("buyEqu==0 not have");
            // Not owned: the price panel is shown with the button highlighted, or, without a
            // panel, the button plays Disabled.
            if (MoneyObject != null)
            {
                MoneyObject.SetActive(true);
                Debug.Log("EquButton ");
                EquButtonAnimator.Play("Highlighted");
                Debug.Log("Play Disabled");
            }
            else
                EquButton.ButtonAnimatorPlay("Disabled");


            }
  
    }
    public void SetEquipedImage(int num)
    {
        // Sprite names are 1-based and two digits: rod entry 0 loads "Shop/FishRod01" and entry 11
        // loads "Shop/FishRod12".
        int temp = num + 1;
        EquipedImage.sprite = Resources.Load<Sprite>(Path + File + temp.ToString("00"));

    }
    public void InitalMoney()
    {
        // Copies Global.TotalMoney into the label; it is called after each change to the total in
        // this class.
        TotalMoney.text = Global.TotalMoney.ToString();
    }
}
