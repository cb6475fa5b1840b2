// The host: the stand-in for the Unity player. Loads a scene, runs frames, takes typed commands, prints the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Fixed step in seconds; Run always advances time in whole steps of this size.
    /// </summary>
    public const float Frame = 0.02f;
    /// <summary>
    /// Values of every writable static field in the game assembly, read on the first Start and
    /// written back on each Start so every run begins from the same static state.
    /// </summary>
    static Dictionary<System.Reflection.FieldInfo, object> statics;

    public static int Main(string[] args)
    {
        int add = Array.IndexOf(args, "--add");
        // The scene is the first argument that neither starts with "--" nor is the value after
        // --add, defaulting to MainMenu; example: "--add GameUI Tutorial" loads Tutorial and adds
        // GameUI.
        string scene = args.Where((a, i) => !a.StartsWith("--") && (add < 0 || i != add + 1)).FirstOrDefault() ?? "MainMenu";
        Start(scene, Environment.GetEnvironmentVariable("VRFISHING_PREFS") ?? "vrfishing.prefs", args.Contains("--simulation"), add >= 0 ? args[add + 1] : null);
        string line;
        // Reads commands until input ends or a line is exactly "quit" after trimming.
        while ((line = Console.ReadLine()) != null)
        {
            if (line.Trim() == "quit") break;
            string answer = Command(line);
            if (answer.Length > 0) Console.Write(answer);
        }
        return 0;
    }

    public static void Start(string scene, string prefsPath, bool simulation = false, string add = null)
    {
        // Invariant culture makes float parsing and printing use '.' on every machine.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        EngineHost.ResetAll();
        // ??= takes the snapshot only once, on the first Start; constants and readonly fields are
        // skipped, as are open generic types, whose statics cannot be read.
        statics ??= typeof(Global).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters)
            .SelectMany(t => t.GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
            .Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));
        foreach (var f in statics)
            f.Key.SetValue(null, f.Value is System.Collections.IList && !(f.Value is Array) ? Activator.CreateInstance(f.Value.GetType()) : f.Value);
        BleShootingPlugin.Reset();
        PluginButton.Reset();
        EngineHost.ResourcesPath = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources");
        EngineHost.PlayerPrefsPath = System.IO.Path.GetFullPath(prefsPath);
        // Builders must be registered before LoadScene looks one up; the optional script is added
        // after the scene exists, then one frame runs.
        Scenes.Register(simulation);
        EngineHost.LoadScene(scene);
        if (add != null) Scenes.Add(add);
        Run(Frame);
    }

    public static void Run(float seconds)
    {
        // Rounds up to whole frames: Run(0.05) ticks at t = 0, 0.02 and 0.04, three ticks; the
        // 0.0001 slack keeps float drift from adding a tick, so Run(0.04) gives two.
        for (float t = 0; t < seconds - 0.0001f; t += Frame) EngineHost.Tick(Frame);
    }

    static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    /// <summary>
    /// A blank line gives an empty answer; a failing command is logged instead of thrown, so the
    /// input loop goes on, and a command that changed the active scene gets one extra frame.
    /// </summary>
    public static string Command(string line)
    {
        string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return "";
        string scene = EngineHost.ActiveScene, answer = "";
        try { answer = Do(w, line); }
        catch (Exception e) { Debug.LogError("Exception: " + e.Message); }
        if (scene != EngineHost.ActiveScene) Run(Frame);
        return answer;
    }

    static string Do(string[] w, string line)
    {
        switch (w[0])
        {
            // The button is down for one frame and up for the next, so the game sees a full press.
            case "key1": BleShootingPlugin.SetKey1ButtonEvent(true); Run(Frame); BleShootingPlugin.SetKey1ButtonEvent(false); Run(Frame); break;
            case "key2": BleShootingPlugin.SetKey2ButtonEvent(true); Run(Frame); BleShootingPlugin.SetKey2ButtonEvent(false); Run(Frame); break;
            // Only "key1" selects key 1, and any other word selects key 2; a missing word throws
            // and is logged by Command.
            case "hold": if (w[1] == "key1") BleShootingPlugin.SetKey1ButtonEvent(true); else BleShootingPlugin.SetKey2ButtonEvent(true); Run(Frame); break;
            case "release": if (w[1] == "key1") BleShootingPlugin.SetKey1ButtonEvent(false); else BleShootingPlugin.SetKey2ButtonEvent(false); Run(Frame); break;
            case "up": PluginButton.Reel(1); Run(Frame); break;
            case "down": PluginButton.Reel(2); Run(Frame); break;
            case "swing": for (int i = 0; i < 3; i++) { BleShootingPlugin.Swing(int.Parse(w[1])); Run(Frame); } break;
            case "tilt":
                BleShootingPlugin.XDegree = int.Parse(w[1]); BleShootingPlugin.YDegree = int.Parse(w[2]); BleShootingPlugin.ZDegree = int.Parse(w[3]);
                Run(Frame); break;
            case "connect": BleShootingPlugin.Found = true; Run(Frame); break;
            case "disconnect": BleShootingPlugin.Found = BleShootingPlugin.Enabled = false; Run(Frame); break;
            case "press": EngineHost.PressKey(Key(w[1])); Run(Frame * 2); break;
            // Substring(6) drops "click " so labels may hold spaces, as in "click Free Fishing".
            case "click": EngineHost.Click(line.Trim().Substring(6)); Run(Frame); break;
            case "wait": Run(F(w[1])); break;
            case "add": Scenes.Add(w[1]); Run(Frame); break;
            case "look": return Look();
            default: return "unknown command: " + w[0] + "\n";
        }
        return "";
    }

    static KeyCode Key(string name)
    {
        // Matching ignores case, so "press space" gives KeyCode.Space.
        string n = name.Length == 1 ? name.ToUpperInvariant() : name;
        return (KeyCode)Enum.Parse(typeof(KeyCode), n, true);
    }

    public static string Look()
    {
        StringBuilder s = new StringBuilder();
        // The header adds "(paused)" when timeScale is below 1, and the rod's connected and
        // vibrating states.
        s.AppendLine("== " + EngineHost.ActiveScene + "  coins " + Global.TotalMoney + (Time.timeScale < 1 ? "  (paused)" : "")
            + (BleShootingPlugin.GetIsEnabled() ? "  rod connected" : "") + (PluginButton.Vibrating ? "  rod vibrating" : ""));
        foreach (GameObject go in EngineHost.SceneObjects.Where(g => g.activeInHierarchy))
        {
            string path = ObjPath(go);
            foreach (Component c in go.GetComponents<Component>())
            {
                // A Text is listed with newlines shown as " / " and its color unless exactly white
                // or black; an Image only when partly filled or tinted; an Animator only with a
                // current state.
                if (c is Text t && t.enabled && !string.IsNullOrEmpty(t.text)) s.AppendLine("  " + path + ": \"" + t.text.Replace("\n", " / ") + "\"" + (t.color != Color.white && t.color != Color.black ? " " + t.color : ""));
                else if (c is Image i && i.enabled && (i.fillAmount < 1 || i.color != Color.white)) s.AppendLine("  " + path + ": image fill " + i.fillAmount.ToString("0.00", CultureInfo.InvariantCulture) + " " + i.color);
                else if (c is Animator a && a.enabled && !string.IsNullOrEmpty(a.CurrentState)) s.AppendLine("  " + path + ": [" + a.CurrentState + "]");
                else if (c is AudioSource au && au.isPlaying)
                {
                    // The clip line appears only while no one-shots are playing; otherwise each
                    // one-shot gets its own line.
                    if (au.clip != null && au.OneShots.Count() == 0) s.AppendLine("  sound: " + au.clip.name + (au.loop ? " (loop)" : "") + " vol " + au.volume.ToString("0.00", CultureInfo.InvariantCulture));
                    foreach (string shot in au.OneShots) s.AppendLine("  sound: " + shot);
                }
            }
        }
        GameObject rod = VRFishingGameKit.BleControllerBase.instance != null ? VRFishingGameKit.BleControllerBase.instance.BleObject : null;
        if (rod != null) s.AppendLine("  rod angles: " + rod.transform.localEulerAngles);
        foreach (string b in EngineHost.GuiButtons) s.AppendLine("  gui: [" + b + "]");
        return s.ToString();
    }

    static string ObjPath(GameObject go)
    {
        string p = go.name;
        // Example: an object Answer under Canvas gives "Canvas/Answer".
        for (Transform t = go.transform.parent; t != null; t = t.parent) p = t.name + "/" + p;
        return p;
    }
}
