// Stand-in for the rod controller plugin's PluginButton: scan, vibration and the reel's up/down turns.
using UnityEngine;

public static class PluginButton
{
    public delegate void EventType_int(int direction);
    public static event EventType_int onDeviceRceiveDirecitonEvent;

    public static bool Vibrating;

    public static void Scan()
    {
        Debug.Log("PluginButton Scan: " + (BleShootingPlugin.Found ? "rod found" : "no rod"));
        BleShootingPlugin.Enabled = BleShootingPlugin.Found;
    }

    public static void Vibrates() { Vibrating = true; }
    public static void closeVibrates() { Vibrating = false; }

    public static void Reel(int direction)
    {
        if (onDeviceRceiveDirecitonEvent != null) onDeviceRceiveDirecitonEvent(direction);
    }

    public static void Reset()
    {
        onDeviceRceiveDirecitonEvent = null;
        Vibrating = false;
    }
}
