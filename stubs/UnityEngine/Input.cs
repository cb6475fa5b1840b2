// Stand-in for the Unity engine: Input (keys typed at the host), KeyCode, and the immediate-mode GUI.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        static HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        internal static HashSet<KeyCode> nDown = new HashSet<KeyCode>(), nUp = new HashSet<KeyCode>(), once = new HashSet<KeyCode>();
        public static bool GetKey(KeyCode key) { return held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
        public static bool GetKey(string name) { return GetKey(Key(name)); }
        public static bool GetKeyUp(string name) { return GetKeyUp(Key(name)); }
        static KeyCode Key(string n) { return n.EndsWith("up") || n.EndsWith("down") || n.EndsWith("left") || n.EndsWith("right") ? Enum.Parse<KeyCode>(n + "Arrow", true) : Enum.Parse<KeyCode>(n, true); }
        internal static void Begin()
        {
            down = nDown; up = nUp;
            nDown = new HashSet<KeyCode>(); nUp = new HashSet<KeyCode>();
            held.UnionWith(down); held.ExceptWith(up);
        }
        internal static void End()
        {
            foreach (var k in down) if (once.Remove(k)) nUp.Add(k);
            down.Clear(); up.Clear();
        }
        internal static void Reset() { held.Clear(); down.Clear(); up.Clear(); nDown.Clear(); nUp.Clear(); once.Clear(); }
    }

    /// <summary>
    /// Holds only a subset of Unity's key codes.
    /// </summary>
    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow
    }

    public static class GUI
    {
        /// <summary>
        /// The Rect is ignored: the button reports a click whenever the host has queued one for
        /// this label, and each queued click goes to the first button drawn with that label.
        /// </summary>
        public static bool Button(Rect position, string text) { EngineHost.GuiButtons.Add(text); return EngineHost.clicks.Remove(text); }
        public static void Label(Rect position, string text) { EngineHost.GuiButtons.Add(text); }
    }
}
