// Part of the host (the stand-in for the Unity player): the twenty fishing scenes and the Tutorial, made in code.
using System.Collections.Generic;
using System.Linq;
using RopePhysics;
using UnityEngine;
using UnityEngine.UI;
using VRFishingGameKit.FishLine;
using VRFishingGameKit.FishRod;
using VRFishingGameKit.Tesion;
using static Build;

public static partial class Scenes
{
    /// <summary>
    /// Register maps "Tutorial" to location 0, checkpoint 1 with the tutorial on. It maps each of
    /// the twenty Scene_&lt;place&gt;_C0n names to location index 0–3 and checkpoint 1–5 with the
    /// tutorial off.
    /// </summary>
    public static void Fishing(int location, int checkPoint, bool tutorial) { FishingScene.Make(location, checkPoint, tutorial); }
}

/// <summary>
/// Builds one whole fishing scene per call to Make. The scene is made of the data readers, the VR
/// camera and rod holder, the cast line and the two splines the fish and line end move on, the rod
/// and tension managers, the tutorial or bubble objects, and every UI page. Later Set calls often
/// hand objects made earlier to other components, so the order of the blocks matters.
/// </summary>
static class FishingScene
{
    /// <summary>
    /// Prefab counts for fish, shoes, rods and baits. MainMenuScene keeps its own copy of the same
    /// four values.
    /// </summary>
    const int FishRows = 34, ShoesRows = 2, RodRows = 5, BaitRows = 5;

    public static void Make(int location, int checkPoint, bool tutorial)
    {
        // Only raises the flag. A false Scenes.Simulation leaves Global.Simulation as it already
        // was.
        if (Scenes.Simulation) Global.Simulation = true;
        GameObject data = Build.Obj("GameData");
        data.AddComponent<ReadData>();
        // GameFishJump and GameShoseJump are built with Enumerable.Range over the same start and
        // count given to Prefabs: Fish001–Fish034 and Shoes0–Shoes1. Each entry is a fresh
        // JumpFish rig rather than a loaded JumpFish prefab as in the main menu.
        Set(data.AddComponent<ReadFishData>(), "fishObject", Prefabs("Fish{0:000}", 1, FishRows), "shoseObject", Prefabs("Shoes{0}", 0, ShoesRows),
            "GameFishJump", Enumerable.Range(1, FishRows).Select(i => JumpFish("Fish" + i.ToString("000"))).ToList(),
            "GameShoseJump", Enumerable.Range(0, ShoesRows).Select(i => JumpFish("Shoes" + i)).ToList());
        // Each bait gets a SphereCollider of radius 0.3 inside Select. ToList runs the lambda at
        // once, so the colliders exist before the list is handed over.
        Set(data.AddComponent<ReadBaitData>(), "BaitObject", Prefabs("Bait{0:00}", 1, BaitRows).Select(b => { b.AddComponent<SphereCollider>().radius = 0.3f; return b; }).ToList());
        // The sound manager is the only component here told the location index and checkpoint
        // number.
        Set(data.AddComponent<BKSoundManager>(), "Sence", location, "checkPoint", checkPoint);
        // ReadFishRodData sits on its own object rather than on GameData, and gets the five rods
        // from Rods.
        Set(Build.Obj("ReadFishRodData").AddComponent<ReadFishRodData>(), "fishRodObject", Rods());

        // The camera rig stands 1.6 high at the origin. The child carries the MainCamera tag along
        // with the Camera, StereoController and GvrHead components.
        GameObject vr = At(Build.Obj("VRCamera"), 0, 1.6f, 0), cam = Build.Obj("Main Camera", vr, "MainCamera");
        vr.AddComponent<VRCameraMain>(); vr.AddComponent<FallowFishing>();
        cam.AddComponent<Camera>(); cam.AddComponent<StereoController>(); cam.AddComponent<GvrHead>();
        // Both hand points carry the FishRod tag and hang under the holder at (0.3, 1.2, 0.3),
        // which FallowCamera later follows.
        GameObject holder = At(Build.Obj("Rod Holder"), 0.3f, 1.2f, 0.3f);
        Build.Obj("Left Hand_Point", holder, "FishRod"); Build.Obj("Right Hand_Point", holder, "FishRod");

        // SplineOrign stays at the area's local origin; it becomes the point the fish is pulled
        // toward. SplinePosition sits 6 ahead on z and parents the fish spline.
        GameObject area = Build.Obj("LineArea"), origin = Build.Obj("SplineOrign", area), splinePos = At(Build.Obj("SplinePosition", area), 0, 0, 6);
        Set(area.AddComponent<FallowCamera>(), "FallowYAngle", true, "Fallow", holder);
        // Six casting targets at z = 5 + 2i. For i = 0..5 this gives 5, 7, 9, 11, 13 and 15.
        Transform[] cast = Enumerable.Range(0, 6).Select(i => At(Build.Obj("LineCastingPosition" + i, area), 0, 0, 5 + 2 * i).transform).ToArray();
        // Twelve floats make four control points. Bezier.GetPoint at t = 0.5 on them gives (0, 0,
        // 1.5), so the arc runs from x = −3 to x = 3 and bows out to z = 1.5 in front of
        // SplinePosition.
        BezierSpline spline = Spline(Build.Obj("FishSpline", splinePos), -3, 0, 0, -1, 0, 2, 1, 0, 2, 3, 0, 0);
        SplineWalkerChose back = Build.Obj("LineEndReturn", area).AddComponent<SplineWalkerChose>();
        // The return path starts at the SplinePosition offset (0, 0, 6) and ends at x 0.3, y 1.2,
        // the Rod Holder's x and y. It stays disabled until the line is brought back.
        back.spline = Spline(Build.Obj("EndSpline", area), 0, 0, 6, 0, 0.5f, 4, 0, 1, 2, 0.3f, 1.2f, 1); back.duration = 2; back.enabled = false;

        GameObject rope = Build.Obj("Rope"), line = Build.Obj("Line", rope, "Rope"), fishLine = Build.Obj("FishLine");
        rope.AddComponent<RopePhysicsBehaviour>();
        // SplineWalker.Update writes a world position every frame. Nesting FishSwim under
        // TotalPoint therefore does not decide where it swims while the walker is enabled.
        GameObject end = At(Build.Obj("LineTheEnd", fishLine), 0.3f, 0.6f, 2), total = Build.Obj("TotalPoint", end), swim = Build.Obj("FishSwim", total);
        SplineWalker walker = swim.AddComponent<SplineWalker>();
        // One pass over the spline takes 6 seconds at speed 1, then PingPong reverses. The walker
        // starts disabled, so the fish stays put until something enables it.
        walker.spline = spline; walker.duration = 6; walker.mode = SplineWalkerMode.PingPong; walker.enabled = false;
        // SplineOrign is a private serialized field in SplineWalker, so it is passed by name
        // through Set. Without it, Update would fail on SplineOrign.position.
        Set(walker, "SplineOrign", origin.transform);
        GameObject fp = Build.Obj("FishPoint", swim);
        Set(fp.AddComponent<FishPoint>(), "FishJumpAnimator", fp.AddComponent<Animator>(), "FishPointPosition", Build.Obj("FishPointPosition", fp));
        GameObject waves = Build.Obj("Waves", end);
        // Both wave objects are made inactive, since the fourth argument is false.
        Set(waves.AddComponent<WavePoint>(), "Wave1", Build.Obj("Wave1", waves, null, false), "Wave2", Build.Obj("Wave2", waves, null, false));
        // The water tile carries the Water tag. The ripple hangs under Waves and starts inactive.
        Set(Build.Obj("RipplePosition").AddComponent<RipplePosition>(), "Orign", Build.Obj("Water Tile", null, "Water"), "Ripple", Build.Obj("Ripple", waves, null, false));
        FishLineManger flm = fishLine.AddComponent<FishLineManger>();
        // FishLineManger receives the rope, the line end with its PointMass, the casting area and
        // the six casting targets. Its link to the rod manager is added only after the rod manager
        // exists.
        Set(flm, "mLineLength", rope.AddComponent<LineLengthModifier>(), "LineTheFirst", line, "LineTheEnd", end, "mPointMass", end.AddComponent<PointMass>(), "LineArea", area,
            "LineCastingArea", area.transform, "duration", 1f, "TotalPoint", total, "FishPoint", fp, "LineCastingPosition", cast);
        TesionFishing tf = Build.Obj("TesionFishing").AddComponent<TesionFishing>();
        // TesionFishing gets one-element arrays for the single fish spline. LineFixPosition and
        // LineFixPositionOrign are the same TotalPoint transform, and its duration of 6 matches
        // the walker's.
        Set(tf, "mBezierSpline", new[] { spline }, "mBezierSplineGameObject", new[] { spline.gameObject }, "LineFixObject", swim, "LineFixPosition", total,
            "LineFixPositionOrign", total, "SplinePosition", splinePos, "splineWalker", walker, "mEndSplineWalker", back, "duration", 6f, "mFishLineManger", flm);

        GameObject mgr = Build.Obj("FishRodManger");
        FishRodManger rm = mgr.AddComponent<FishRodManger>();
        TensionManager tm = mgr.AddComponent<TensionManager>();
        // The tension manager and the rod manager share the FishRodManger object.
        tm.mTesionFishing = tf; tm.mTessionUI = Build.Obj("TessionUI").AddComponent<TessionUI>();
        // Three bones under the manager sit at z = 0.3, 1.3 and 2.3, stepping by one from the
        // holder's position.
        GameObject[] bones = Enumerable.Range(0, 3).Select(i => At(Build.Obj("Rod Bone" + i, mgr), 0.3f, 1.2f, 0.3f + i)).ToArray();
        // Bone i gets children A and B, so ACube[i] and BCube[i] belong to the same bone.
        Set(mgr.AddComponent<FishRodBlend>(), "ACube", bones.Select(b => Build.Obj("A", b)).ToArray(), "BCube", bones.Select(b => Build.Obj("B", b)).ToArray());
        Set(rm, "BleController", holder, "FishBone", bones, "mFishLineManger", flm, "Tutorial", tutorial);
        // The rod manager was only created after flm was wired, so the back link from the line
        // manager to the rod manager is set here.
        Set(flm, "mFishRodManger", rm);

        if (tutorial)
        {
            // The tutorial ripple sits at z = 5, the same distance as the first casting target,
            // and always uses BubblePoint.
            Ripple(At(Build.Obj("Tutorial Ripple"), 0, 0, 5), true).AddComponent<TutorialBubble>();
            GameObject tut = Build.Obj("TutorialManager"), tw = Build.Obj("Window", tut);
            Text tips = Label(tw, "Tips", "");
            Set(tut.AddComponent<TutorialManager>(), "Win", tw, "PictureA", Label(tw, "PictureA", "(picture) the rod in your hand").gameObject,
                "PictureB", Label(tw, "PictureB", "(picture) the rod tilted back").gameObject, "Tips", tips.gameObject, "TipText", tips);
            GameObject quit = Build.Obj("QuitTutorial"), qw = Page("Window", "Quit the tutorial?", true, quit);
            // The quit dialog starts active, because Page is given true.
            Set(quit.AddComponent<Quittutorial>(), "Win", qw, "QuitPause", Buttons(qw, "Quit", "Stay"));
        }
        else
        {
            GameObject bm = Build.Obj("BubbleManager");
            // Checkpoints 1–3 get a BubblePoint ripple and checkpoints 4–5 get BubblePointB.
            Set(bm.AddComponent<BubbleManager>(), "BubbleRipple", Ripple(Build.Obj("Ripple", bm), checkPoint < 4));
        }

        GameObject words = Build.Obj("GameUIWord");
        // Array order, not the number in the name, gives each word its index: Tip_04 is index 4
        // and Tip_03 is index 5. tipTexts must be at least as long as tipNames, or the lookup at
        // tipTexts[i] throws.
        string[] tipNames = { "Tip_01", "Tip_02", "Fail_01", "Fail_02", "Tip_04", "Tip_03", "Count3", "Count2", "Count1", "Go", "PullNow" };
        string[] tipTexts = { "Fish on!", "Reel in!", "The line broke!", "The fish got away!", "Nice!", "Hold the cast button and swing the rod!", "3", "2", "1", "Go!", "Pull now!" };
        // Indices 0–3 and 5 (Tip_01, Tip_02, Fail_01, Fail_02, Tip_03) get the UI tag; the
        // countdown, Go, PullNow and Tip_04 get none. Word leaves every one inactive.
        GameObject[] tipWords = tipNames.Select((n, i) => Word(words, n, tipTexts[i], i < 4 || i == 5 ? "UI" : null)).ToArray();
        GameObject ring = Build.Obj("Point Ring", words, null, false);
        // Each tip word gets its own Animator, and every AnimatorName entry is "Show", so the
        // three arrays line up index by index.
        Set(words.AddComponent<GameUIWord>(), "TipsWord", tipWords, "TipsWordAnimation", tipWords.Select(t => t.AddComponent<Animator>()).ToArray(),
            "AnimatorName", tipWords.Select(t => "Show").ToArray(), "PointRing", ring, "PointRingAnimator", ring.AddComponent<Animator>(),
            "PicturePull", Word(words, "Pull Picture", "(picture) swing the rod up"),
            "bonus", new[] { Word(words, "Bonus", "Ripple bonus!"), Word(words, "Bonus x2", "Coins x2"), Word(words, "BonusB", "Ripple bonus!"), Word(words, "Bonus x1.5", "Coins x1.5") });

        GameObject meterRoot = Build.Obj("TensionMeter"), meter = Build.Obj("Meter", meterRoot), dist = Build.Obj("Distance", meterRoot);
        Label(meter, "Title", "Tension"); Label(dist, "Title", "Distance (m)");
        // The bar Image and the distance label both hang under the meter root that
        // GameTensionMeter is added to.
        Set(meterRoot.AddComponent<GameTensionMeter>(), "Tm2Bar", Build.Obj("Bar", meter).AddComponent<Image>(), "TesionMeter", meter, "Distance", dist, "DistanceText", Label(dist, "Meters", ""));

        // Every quest page starts inactive. AllLevelOK and AllLevelNext are children of AllLevel,
        // so they can only show while AllLevel is active.
        GameObject quest = Build.Obj("Quest"), qp = Page("QuestPanel", "Quest", false, quest), weak = Page("RodTooWeak", "Your rod is too weak for this fish! Get a stronger one in the shop.", false, quest),
            next = Page("NextLevel", "Quest complete! The next checkpoint is open.", false, quest), all = Page("AllLevel", "Quest complete!", false, quest),
            allOk = Page("AllLevelOK", "You have finished every location!", false, all), allNext = Page("AllLevelNext", "The next location is open.", false, all),
            shop = Page("ShopTips", "Better rods and baits are in the shop.", false, quest), upd = Page("UpdateEqu", "Bigger fish here: update your rod and bait (Key2, Equipment).", false, quest);
        Set(quest.AddComponent<QuestManger>(), "QuestPanel", qp, "QuestPanel_Text", Label(qp, "Mission", ""), "QuestPanelButton", Ok(qp), "FishRodLowLevel", weak,
            "FishRodLowLevelButton", Ok(weak), "NextLevel", next, "NextLevelButton", Ok(next, "Next"), "AllLevel", all, "AllLevelOK", allOk, "AllLevelNext", allNext,
            "AllLevelButton", Ok(allOk), "AllLevelNextButton", Ok(allNext, "Next"), "ShopTips", shop, "ShopTipsButton", Ok(shop), "UpdateEqu", upd, "UpdateEquButton", Ok(upd));

        // The pause root carries the UI tag. Its Pause page and the Equipment page's own Shop page
        // are made active, while their parents' visibility decides what shows.
        GameObject pause = Build.Obj("PauseMenu", null, "UI"), win = Page("Pause", "Pause", true, pause), eq = Build.Obj("Equipment", pause), page1 = Page("Shop", "Equipment", true, eq);
        ButtonMove pb = Buttons(win, "Resume", "Equipment", "Quit");
        MenuEquiped rods = Equipment(eq, "Rods", "Distance", "Tension", "Rare fish"), baits = Equipment(eq, "Baits", "Attraction", "Fish size");
        MenuShop ms = eq.AddComponent<MenuShop>();
        Set(ms, "mPage1Panel", page1, "Page1Panel", Buttons(page1, "Rod", "Bait", "Back"), "mPage2FishRodPanel", rods.gameObject, "Page2FishRodPanel", rods,
            "mPage3BaitPanel", baits.gameObject, "Page3BaitPanel", baits);
        // Equipments is the Image of the second pause button, "Equipment", taken from the list
        // Buttons filled in caption order.
        Set(pause.AddComponent<GameSettingManager>(), "mPause", win, "mEquipmentPanel", eq, "Pause", pb, "EquipmentPanel", ms, "Equipments", pb.ButtonImage[1], "QuestText", Label(win, "Quest", ""));

        GameObject res = Build.Obj("FishResult"), panel = Page("Fish Result Panel", "You caught:", true, res);
        // The result panel gets the UI tag after Page has made it.
        panel.tag = "UI";
        GameObject picture = Label(panel, "Picture", "(picture) your first fish!").gameObject;
        // The first-fish picture shows only in the tutorial.
        picture.SetActive(tutorial);
        // Stars holds four words, "*" to "****", all named "Stars". The array index rather than
        // the name tells them apart.
        Set(res.AddComponent<GameFishResult>(), "Menu", panel, "FishName", Label(panel, "Name", ""), "PreviousRecordText", Label(panel, "Record", ""), "WeightText", Label(panel, "Weight", ""),
            "ValueText", Label(panel, "Coins", ""), "Size", Label(panel, "Length", ""), "FishPoint", Build.Obj("Fish", panel), "OKButton", Ok(panel),
            "NewCatchUI", Word(panel, "New", "New record!"), "NiceCatchUI", Word(panel, "Nice", "Nice catch!"),
            "Stars", Enumerable.Range(1, 4).Select(k => Word(panel, "Stars", new string('*', k))).ToArray(), "Picture", picture);

        // The disconnected page is made with a null title, so it has no Title label. Unlike the
        // main menu, LockConnect is not set here.
        GameObject connect = Build.Obj("Connect"), lost = Page("Disconnected", null, false, connect);
        Set(connect.AddComponent<ConnctLoding>(), "LodingPage", Page("Loading", "Loading...", false, connect), "DisConnectPage", lost,
            "DisConnectPageWord", Label(lost, "Word", "Rod disconnected").gameObject, "DisConnectPageBluetooth", Label(lost, "Bluetooth", "Searching for the rod...").gameObject);
    }

    // Rod prefabs (ReadFishRodData keeps its list across scenes): FishEngine, FishRodAnimator, rod/reel/hand Animators, FallowSmoothFish, the swing event.
    public static List<GameObject> Rods()
    {
        // Rods are numbered 1 to 5 and named with two digits, FishRod01 to FishRod05.
        return Enumerable.Range(1, RodRows).Select(i =>
        {
            // Tip sits 2 along the Rod bone, while Straight sits 2 along z directly under the
            // prefab. This gives the line a start point that does not follow the bone's angle.
            GameObject r = Build.Prefab("FishRod" + i.ToString("00")), bone = Build.Obj("Rod", r), tip = At(Build.Obj("Tip", bone), 0, 0, 2), straight = At(Build.Obj("Straight", r), 0, 0, 2);
            Animator a = r.AddComponent<Animator>();
            a.AddEvent("swing", 0.3f, "swing");
            FallowSmoothFish follow = r.AddComponent<FallowSmoothFish>();
            // The smooth-follow component starts disabled.
            follow.enabled = false;
            FishEngine e = r.AddComponent<FishEngine>();
            Set(e, "FishRodAnimation", a, "mFishRodAnimator", r.AddComponent<FishRodAnimator>(), "LineUpPoint", tip, "FishRod", bone, "mFallowSmoothFish", follow, "LineUpPointNotAngle", straight);
            // The loop builds member names by concatenation: FishRodRight, FishRodRightAnimator,
            // FishHandRight, FishHandRightAnimator, then the same with Left.
            foreach (string s in new[] { "Right", "Left" })
            {
                GameObject reel = Build.Obj("Reel " + s, r), hand = Build.Obj("Hand " + s, r);
                Set(e, "FishRod" + s, reel, "FishRod" + s + "Animator", reel.AddComponent<Animator>(), "FishHand" + s, hand, "FishHand" + s + "Animator", hand.AddComponent<Animator>());
            }
            return r;
        }).ToList();
    }


    static GameObject Page(string name, string title, bool active, GameObject parent)
    {
        // When active is false the page is built hidden. A null title skips the Title label.
        GameObject p = Build.Obj(name, parent, null, active);
        if (title != null) Label(p, "Title", title);
        return p;
    }

    static ButtonMove Buttons(GameObject parent, params string[] captions)
    {
        ButtonMove b = Build.Obj("Buttons", parent).AddComponent<ButtonMove>();
        // ButtonIndex equals the caption count. The three lists are filled in caption order, so
        // index i in each refers to the same button.
        b.ButtonIndex = captions.Length;
        b.ButtonAnimator = new List<Animator>(); b.ButtonImage = new List<Image>(); b.ButtonGameObject = new List<GameObject>();
        foreach (string c in captions)
        {
            GameObject o = Label(b.gameObject, c, c).gameObject;
            b.ButtonAnimator.Add(o.AddComponent<Animator>()); b.ButtonImage.Add(o.AddComponent<Image>()); b.ButtonGameObject.Add(o);
        }
        return b;
    }

    static GameObject JumpFish(string name)
    {
        GameObject f = Build.Prefab(name), model = Build.Obj("Model", f);
        // FishObject and Fish are both the single Model child.
        Set(f.AddComponent<FishPointAnimator>(), "FishAnimator", f.AddComponent<Animator>(), "LinePoint", Build.Obj("LinePoint", f), "FishObject", model, "Fish", model);
        return f;
    }

    static GameObject At(GameObject g, float x, float y, float z)
    {
        // Sets the local, not world, position and returns the same object so calls can be chained.
        g.transform.localPosition = new Vector3(x, y, z);
        return g;
    }

    static BezierSpline Spline(GameObject g, params float[] p)
    {
        BezierSpline s = g.AddComponent<BezierSpline>();
        // Points are read in triples. p.Length / 3 is integer division, so one or two trailing
        // floats are dropped; 12 floats give 4 points.
        Build.Set(s, "points", Enumerable.Range(0, p.Length / 3).Select(i => new Vector3(p[3 * i], p[3 * i + 1], p[3 * i + 2])).ToArray());
        return s;
    }

    static GameObject Ripple(GameObject g, bool first)
    {
        g.AddComponent<Text>().text = "(ripples)";
        // A sphere collider of radius 1.5 gives the ripple its trigger area.
        g.AddComponent<SphereCollider>().radius = 1.5f;
        // RippleObject points back at the ripple's own object.
        if (first) Set(g.AddComponent<BubblePoint>(), "RippleObject", g); else Set(g.AddComponent<BubblePointB>(), "RippleObject", g);
        return g;
    }

    static GameObject Word(GameObject parent, string name, string text, string tag = null)
    {
        GameObject g = Label(parent, name, text).gameObject;
        if (tag != null) g.tag = tag;
        // Every word starts inactive, whether or not it gets a tag.
        g.SetActive(false);
        return g;
    }

    static Animator Ok(GameObject panel, string caption = "OK")
    {
        // Returns the button's Animator, not its object. Callers that need the object go through
        // the Animator.
        return Label(panel, "Button", caption).gameObject.AddComponent<Animator>();
    }

    // The pause menu's equipment page: equip an owned rod or bait (no price, no buying).
    static MenuEquiped Equipment(GameObject parent, string name, params string[] bars)
    {
        // The "Equip it?" page fills the mBuyEquip slot that the main menu's Equip fills with a
        // Buy page.
        GameObject p = Page(name, name, false, parent), ask = Page("Equip", "Equip it?", false, p);
        ButtonMove equ = Buttons(p, "Equip");
        MenuEquiped e = p.AddComponent<MenuEquiped>();
        Set(e, "Equiped", Label(p, "Equipped", "Equipped").gameObject, "EquipedName", Label(p, "Name", ""), "EquipedImage", Build.Obj("Picture", p).AddComponent<Image>(),
            "LockObject", Build.Obj("Lock", p, null, false), "mBuyEquip", ask, "BuyEquip", Buttons(ask, "Yes", "No"), "TotalMoney", Label(p, "Coins", ""),
            "EquButton", equ, "EquButtonAnimator", equ.ButtonAnimator[0]);
        // Here each bar Image goes on the caption label itself, numbered ImageBar1 upward.
        for (int i = 0; i < bars.Length; i++) Set(e, "ImageBar" + (i + 1), Label(p, bars[i], bars[i]).gameObject.AddComponent<Image>());
        // Only the two-bar list, the baits, gets Text3.
        if (bars.Length == 2) Set(e, "Text3", Label(p, "Water", ""));
        return e;
    }
}
