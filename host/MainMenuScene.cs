// Part of the host (the stand-in for the Unity player): the MainMenu scene, made in code.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using VRFishingGameKit;
using static Build;

public static partial class Scenes
{
    /// <summary>
    /// The main menu has no parameters, unlike the fishing scenes.
    /// </summary>
    public static void MainMenu() { MainMenuScene.Make(); }
}

/// <summary>
/// Builds the main menu. It creates the data readers and camera rig, the scan and headset pages,
/// the menu pages, settings, location select, shop, collection and tutorial pages. At the end it
/// gives MenuManager a reference to each page and each script.
/// </summary>
static class MainMenuScene
{
    /// <summary>
    /// The fish and shoe counts also size the collection pages below.
    /// </summary>
    const int FishRows = 34, ShoesRows = 2, RodRows = 5, BaitRows = 5;

    public static void Make()
    {
        ReadFishData fish = Build.Obj("ReadFishData").AddComponent<ReadFishData>();
        // Here the jump lists are loaded as prefabs named JumpFish001 and JumpShoes0 onward,
        // rather than built as in the fishing scene.
        Set(fish, "fishObject", Prefabs("Fish{0:000}", 1, FishRows), "shoseObject", Prefabs("Shoes{0}", 0, ShoesRows),
            "GameFishJump", Prefabs("JumpFish{0:000}", 1, FishRows), "GameShoseJump", Prefabs("JumpShoes{0}", 0, ShoesRows));
        // This reuses FishingScene.Rods for the same five rods and adds the FishRodTest prefab.
        Set(Build.Obj("ReadFishRodData").AddComponent<ReadFishRodData>(), "fishRodObject", FishingScene.Rods(), "fishRodObjectTest", Build.Prefab("FishRodTest"));
        Set(Build.Obj("ReadBaitData").AddComponent<ReadBaitData>(), "BaitObject", Prefabs("Bait{0:00}", 1, BaitRows));
        Build.Obj("ReadData").AddComponent<ReadData>();
        Build.Obj("UILine").AddComponent<DrewUILine>();
        GameObject vr = Build.Obj("VRCamera");
        vr.AddComponent<VRCameraMain>();
        GameObject cam = Build.Obj("Main Camera", vr, "MainCamera");
        cam.AddComponent<Camera>(); cam.AddComponent<StereoController>(); cam.AddComponent<GvrHead>();

        GameObject mm = Build.Obj("MenuManager");
        MenuManager menu = mm.AddComponent<MenuManager>();
        mm.AddComponent<BleDeviceControl>();

        // Scan is the only top page made active. The headset, tutorial and loading pages take
        // Page's default false.
        GameObject scan = Page("Scan", "Switch on the rod. Key1: scan", true);
        ScanAndGo scanGo = scan.AddComponent<ScanAndGo>();
        // ScanAndGo is told whether the host runs in simulation.
        Set(scanGo, "mMenuManager", menu, "Simulation", Scenes.Simulation);
        GameObject head = Page("HeadSet", "Put the phone in the headset. Key1: go on");

        GameObject menuRoot = Build.Obj("Menu");
        MenuMain main = menuRoot.AddComponent<MenuMain>();
        GameObject mainPage = Build.Obj("MainMenu", menuRoot, null, false), fishing = Build.Obj("Fishing", menuRoot, null, false);
        // The main page gets four easy-move buttons and the fishing page two.
        Set(main, "mMainMenu", mainPage, "mFishing", fishing, "mFreeScene", Build.Obj("FreeScene", menuRoot, null, false),
            "EasyMainMenu", Easy(mainPage, "Setting", "Fishing", "Shop", "Collect"), "EasyFishing", Easy(fishing, "Tutorial", "Free"));

        GameObject setting = Build.Obj("Setting");
        GameObject sPage = Page("Settings", "Setting", true, setting), hand = Page("ReelHand", "Reel hand", false, setting), music = Page("Music", "Music", false, setting);
        ButtonMove handB = Buttons(hand, "Left", "Right", "Back"), musicB = Buttons(music, "Music On", "Music Off", "Back");
        // The four caption Texts are read from the button objects. Index 0 is Music On or Left and
        // index 1 is Music Off or Right, following the caption order given to Buttons.
        Set(setting.AddComponent<MenuSetting>(), "mSetting", sPage, "mFishrod", hand, "mSound", music, "Setting", Buttons(sPage, "Reel hand", "Music", "Back"),
            "Fishrod", handB, "Sound", musicB, "MusicOn", Caption(musicB, 0), "MusicOff", Caption(musicB, 1), "LeftHand", Caption(handB, 0), "RightHand", Caption(handB, 1));

        GameObject select = Build.Obj("Select");
        SelecttSence ss = select.AddComponent<SelecttSence>();
        GameObject locPage = Page("Locations", "Location", true, select);
        // The location buttons run Ocean, Harbor, Lake, River, which differs from the order of the
        // places array below.
        ButtonEasyMove locs = Easy(locPage, "Ocean", "Harbor", "Lake", "River");
        Set(ss, "SelectPage", locPage, "mscriptSelectPage", locs);
        // places and scripts are parallel. Each place page gets five checkpoint buttons and a rod
        // shop button.
        string[] places = { "Harbor", "Lake", "River", "Ocean" }, scripts = { "mscriptHarborPage", "mscriptLakePage", "mscriptRiverPage", "mscriptOceanPage" };
        for (int i = 0; i < 4; i++)
        {
            GameObject p = Page(places[i], places[i], true, select);
            Set(ss, places[i], p, scripts[i], Buttons(p, "C01", "C02", "C03", "C04", "C05", "Rod shop"));
        }
        // i runs 2–4 and i % 4 picks Picture[2], [3] and [0], so Lock2, Lock3 and Lock4 land on
        // Lake, River and Ocean. Harbor gets no lock.
        for (int i = 2; i < 5; i++)
            Set(ss, "Lock" + i, Label(locs.Picture[i % 4], "Lock", "Locked").gameObject, "Lock" + i + "Image", locs.Picture[i % 4].AddComponent<Image>());

        GameObject shop = Build.Obj("Shop");
        GameObject shopPage = Page("Menu", "Shop", true, shop);
        MenuEquiped rods = Equip(shop, "Rods", "Distance", "Tension", "Rare fish"), baits = Equip(shop, "Baits", "Attraction", "Fish size");
        Set(shop.AddComponent<MenuShop>(), "mPage1Panel", shopPage, "Page1Panel", Buttons(shopPage, "Rod", "Bait", "Back"),
            "mPage2FishRodPanel", rods.gameObject, "Page2FishRodPanel", rods, "mPage3BaitPanel", baits.gameObject, "Page3BaitPanel", baits);

        GameObject collect = Build.Obj("Collect");
        MenuFishCollect1 mc = collect.AddComponent<MenuFishCollect1>();
        Label(collect, "Title", "Collection");
        for (int p = 0; p < 3; p++)
        {
            GameObject page = Build.Obj("Page" + (p + 1), collect);
            // With 34 fish and 2 shoes, n = min(12, 36 − 12p) gives 12 on each of the three pages.
            // A fourth page would get none.
            int n = System.Math.Min(12, FishRows + ShoesRows - 12 * p);
            Set(mc, "mCollectPanelpage" + (p + 1), page, "CollectPanelpage" + (p + 1),
                Buttons(page, Enumerable.Range(12 * p, n).Select(k => "FishCollect" + (k <= FishRows ? k : k + 1)).ToArray(), null));
        }
        // The record view starts inactive at the scene root, not under Collect.
        GameObject record = Build.Obj("FishRecord", null, null, false);
        FishCollectResult fr = record.AddComponent<FishCollectResult>();
        // The page counter starts at "1/3", matching the three pages built above.
        Set(mc, "mFishResult", record, "FishResult", fr, "PageUI", Label(collect, "Page", "1/3"));
        GameObject back = Label(record, "Back", "Back").gameObject;
        Set(fr, "FishName", Label(record, "Name", ""), "FishPointObject", Build.Obj("FishPoint", record),
            "StarObject", Enumerable.Range(1, 4).Select(k => Label(record, "Stars", new string('*', k)).gameObject).ToArray(),
            "FishWeight", Label(record, "Weight", ""), "FishLength", Label(record, "Length", ""), "ButtonAnimator", back.AddComponent<Animator>());

        GameObject tutorial = Page("Tutorial", "Tutorial");
        Set(tutorial.AddComponent<Tutorial>(), "mscriptTutorial", Buttons(tutorial, "Later", "Start"));
        GameObject loading = Page("FishLoading", "Loading...");

        // GetComponent fetches the MenuSetting, MenuShop and Tutorial added earlier to those
        // objects, so this wiring must stay after them.
        Set(menu, "mMenuMain", menuRoot, "mSetting", setting, "mSelect", select, "mShop", shop, "mCollect", collect, "mTutorial", tutorial,
            "FishLoading", loading, "HeadSetPage", head, "mscriptMenuMain", main, "mscriptScanAndGo", scanGo, "mscriptMenuSetting", setting.GetComponent<MenuSetting>(),
            "mscriptSelecttSence", ss, "mscriptMenuShop", shop.GetComponent<MenuShop>(), "mscriptFishCollect", mc, "mscriptFishCollectResult", fr, "mscriptTutorial", tutorial.GetComponent<Tutorial>());

        GameObject connect = Build.Obj("Connect");
        GameObject lost = Page("Disconnected", null, false, connect);
        // Only the main menu sets LockConnect true on the connection screen.
        Set(connect.AddComponent<ConnctLoding>(), "LodingPage", Page("Loading", "Loading...", false, connect), "DisConnectPage", lost, "LockConnect", true,
            "DisConnectPageWord", Label(lost, "Word", "Rod disconnected").gameObject, "DisConnectPageBluetooth", Label(lost, "Bluetooth", "Searching for the rod...").gameObject);
    }


    /// <summary>
    /// Pages default to hidden and to the scene root.
    /// </summary>
    static GameObject Page(string name, string title, bool active = false, GameObject parent = null)
    {
        GameObject p = Build.Obj(name, parent, null, active);
        if (title != null) Label(p, "Title", title);
        return p;
    }

    /// <summary>
    /// This works only for buttons built with captions. Buttons made with null captions have no
    /// Text, so this gives null.
    /// </summary>
    static Text Caption(ButtonMove b, int i) { return b.ButtonGameObject[i].GetComponent<Text>(); }

    /// <summary>
    /// The params form uses each caption as its object name too.
    /// </summary>
    static ButtonMove Buttons(GameObject parent, params string[] captions) { return Buttons(parent, captions, captions); }

    /// <summary>
    /// captions may be null, which gives bare objects with no label. Otherwise it must have at
    /// least names.Length entries, or captions[i] throws.
    /// </summary>
    static ButtonMove Buttons(GameObject parent, string[] names, string[] captions)
    {
        ButtonMove b = Build.Obj("Buttons", parent).AddComponent<ButtonMove>();
        b.ButtonIndex = names.Length;
        b.ButtonAnimator = new List<Animator>(); b.ButtonImage = new List<Image>(); b.ButtonGameObject = new List<GameObject>();
        for (int i = 0; i < names.Length; i++)
        {
            GameObject o = captions == null ? Build.Obj(names[i], b.gameObject) : Label(b.gameObject, names[i], captions[i]).gameObject;
            b.ButtonAnimator.Add(o.AddComponent<Animator>()); b.ButtonImage.Add(o.AddComponent<Image>()); b.ButtonGameObject.Add(o);
        }
        return b;
    }

    static ButtonEasyMove Easy(GameObject parent, params string[] captions)
    {
        ButtonEasyMove e = Build.Obj("Buttons", parent).AddComponent<ButtonEasyMove>();
        e.center = Build.Obj("Center", e.gameObject);
        e.ButtonIndex = captions.Length;
        // Each caption becomes a labelled picture, and the animators and texts are taken from
        // those same pictures in the same order.
        e.Picture = captions.Select(c => Label(e.gameObject, c, c).gameObject).ToArray();
        e.ButtonAnimator = e.Picture.Select(p => p.AddComponent<Animator>()).ToList();
        e.ButtonText = e.Picture.Select(p => p.GetComponent<Text>()).ToList();
        return e;
    }

    static MenuEquiped Equip(GameObject parent, string name, params string[] bars)
    {
        // Price is its own object holding the coin label, given as both Money and MoneyObject.
        GameObject p = Page(name, name, false, parent), price = Build.Obj("Price", p);
        GameObject buy = Page("Buy", "Buy?", false, p), ask = Page("Equip", "Equip?", false, p);
        ButtonMove equ = Buttons(p, "Buy");
        MenuEquiped e = p.AddComponent<MenuEquiped>();
        Set(e, "Equiped", Label(p, "Equipped", "Equipped").gameObject, "EquipedName", Label(p, "Name", ""), "Money", Label(price, "Coins", ""),
            "MoneyObject", price, "EquipedImage", Build.Obj("Picture", p).AddComponent<Image>(), "LockObject", Build.Obj("Lock", p, null, false),
            "mBuyEquip", buy, "BuyEquip", Buttons(buy, "Yes", "No"), "moneyEnough", Page("NoMoney", "Not enough money", false, p),
            "TotalMoney", Label(p, "Wallet", ""), "EquButton", equ, "EquButtonAnimator", equ.ButtonAnimator[0], "AsktoEquip", ask, "asktoEquip", Buttons(ask, "Yes", "No"));
        for (int i = 0; i < bars.Length; i++)
        {
            Label(p, bars[i], bars[i]);
            // Unlike the pause menu's equipment page, each bar has a caption label plus a separate
            // "<name> bar" object carrying the Image.
            Set(e, "ImageBar" + (i + 1), Build.Obj(bars[i] + " bar", p).AddComponent<Image>());
        }
        if (bars.Length == 2) Set(e, "Text3", Label(p, "Water", ""));
        return e;
    }
}
