// Stand-in for the Bluetooth LE fishing-rod controller plugin (BleShootingPlugin): a device whose state the host sets.
using UnityEngine;

public static class BleShootingPlugin
{
    public delegate void EventType_void();
    public static event EventType_void onXDegreeEvent;

    public static bool Found;
    public static bool Enabled;
    public static int XDegree, YDegree, ZDegree;
    public static int SwingValue;
    static bool key1, key2;

    public static bool GetIsEnabled() { return Enabled; }
    public static int GetXDegree() { return XDegree; }
    public static int GetYDegree() { return YDegree; }
    public static int GetZDegree() { return ZDegree; }
    public static bool GetKey1ButtonEvent() { return key1; }
    public static void SetKey1ButtonEvent(bool value) { key1 = value; }
    public static bool GetKey2ButtonEvent() { return key2; }
    public static void SetKey2ButtonEvent(bool value) { key2 = value; }

    public static void Swing(int value)
    {
        SwingValue = value;
        if (onXDegreeEvent != null) onXDegreeEvent();
    }

    public static void Reset()
    {
        onXDegreeEvent = null;
        Found = Enabled = key1 = key2 = false;
        XDegree = YDegree = ZDegree = SwingValue = 0;
    }
}
