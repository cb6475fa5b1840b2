// Part of the host (the stand-in for the Unity player): a script added to a loaded scene, as in the Unity editor:
// its serialized fields wired to what the scene holds, its public methods to UI buttons (`click LABEL` presses one).
using System;
using System.Linq;
using UnityEngine;
using VRFishingGameKit;
using VRFishingGameKit.FishRod;
using VRFishingGameKit.Tesion;

public static partial class Scenes
{
    /// <summary>
    /// Attaches a named test script and wires its fields as a scene file would; an unknown name
    /// only logs an error.
    /// </summary>
    public static void Add(string component)
    {
        switch (component)
        {
            case "FishResultTest": Build.Obj("FishResultTest").AddComponent<FishResultTest>(); break;
            // Goes on the object holding the first FishRodManger found; with none in the scene,
            // .gameObject throws.
            case "BlePCControl": UnityEngine.Object.FindObjectOfType<FishRodManger>().gameObject.AddComponent<BlePCControl>(); break;
            case "Test":
                // Runs up to five frames so a rod animator assigned during the scene's first
                // frames is there before Test copies it; after five frames it may still be null.
                for (int i = 0; i < 5 && FishRodManger.Instance.FishRodAnimator == null; i++) Program.Run(Program.Frame);
                Build.Obj("Test").AddComponent<Test>().anim = FishRodManger.Instance.FishRodAnimator;
                break;
            case "GameUI":
                // The menu is built inactive and switched on only after its Button array and index
                // are set, so the component is enabled with them in place.
                GameObject menu = Build.Obj("GameUI", null, null, false);
                GameUI ui = menu.AddComponent<GameUI>();
                ui.Button = new[] { "Resume", "Equipment", "Shop", "Setting", "Quit" }.Select(n => Build.Obj(n, menu).AddComponent<Animator>()).ToArray();
                ui.ButtonIndex = ui.Button.Length;
                menu.SetActive(true);
                ui.SetGameUITensionManager(UnityEngine.Object.FindObjectOfType<TensionManager>());
                ui.GameSettingInital();
                UIButton(menu, "Next", ui.ButtonNext); UIButton(menu, "Last", ui.ButtonLast); UIButton(menu, "Enter", ui.ButtonEnter);
                break;
            case "VRMainMenu":
                // Each page under the canvas starts hidden, and the root stays inactive until
                // Build.Set has filled the component's fields by name, which also reaches
                // non-public ones.
                GameObject root = Build.Obj("VRMainMenu", null, null, false), canvas = Build.Obj("Canvas", root), main = Build.Obj("Main", canvas, null, false),
                    free = Build.Obj("Locations", canvas, null, false), points = Build.Obj("CheckPoints", canvas, null, false);
                VRMainMenu vr = root.AddComponent<VRMainMenu>();
                foreach (var f in new (string, object)[] { ("MainMenuMain", main), ("FreeSenceMain", free), ("mScanGo", UnityEngine.Object.FindObjectOfType<ScanAndGo>()), ("CheckPoint", points), ("mcanvas", canvas) })
                    Build.Set(vr, f.Item1, f.Item2);
                root.SetActive(true);
                UIButton(root, "Menu", vr.ComeMainMenu); UIButton(main, "Free Fishing", vr.MainMenuToFreeSence);
                UIButton(free, "River", vr.FreeSenceRIVER); UIButton(free, "Ocean", vr.FreeSenceOCEAN); UIButton(free, "Lake", vr.FreeSenceLAKE); UIButton(free, "Harbor", vr.FreeSenceHORBOR);
                // Copying i into c gives each lambda its own checkpoint number, 1 to 6; the for
                // loop's own variable is shared by all lambdas and would read 7 for every button.
                for (int i = 1; i <= 6; i++) { int c = i; UIButton(points, "C" + c, () => vr.CheckPointSence(c)); }
                break;
            case "MenuCheckPoint":
                GameObject page = Build.Obj("MenuCheckPoint", null, null, false);
                ButtonMove b = Build.Obj("CheckPoints", page).AddComponent<ButtonMove>();
                // Six animators named C1 to C6 under CheckPoints; ButtonIndex is then set to 6,
                // the count.
                b.ButtonAnimator = Enumerable.Range(1, 6).Select(i => Build.Obj("C" + i, b.gameObject).AddComponent<Animator>()).ToList();
                b.ButtonIndex = 6;
                MenuCheckPoint m = page.AddComponent<MenuCheckPoint>();
                Build.Set(m, "CheckPoint", b);
                page.SetActive(true);
                m.InitalCheckPoint();
                // Last passes 1 and Next passes 2 to CheckPointArrow.
                UIButton(page, "Last", () => m.CheckPointArrow(1)); UIButton(page, "Next", () => m.CheckPointArrow(2)); UIButton(page, "Enter", m.Key1);
                break;
            default: Debug.LogError("no such script to add: " + component); break;
        }
    }

    /// <summary>
    /// The button object is named by its label, and EditorButton draws that name as the button's
    /// caption.
    /// </summary>
    static void UIButton(GameObject parent, string label, Action onClick) { Build.Obj(label, parent).AddComponent<EditorButton>().OnClick = onClick; }
}

// A UI button whose On Click the editor wired to a script's method.
class EditorButton : MonoBehaviour
{
    public Action OnClick;
    void OnGUI() { if (GUI.Button(new Rect(0, 0, 80, 30), name)) OnClick(); }
}
