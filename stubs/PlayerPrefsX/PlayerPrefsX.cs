// Stand-in for the PlayerPrefsX helper: int and float arrays kept in PlayerPrefs as comma-separated strings.
using System;
using System.Globalization;
using UnityEngine;

public static class PlayerPrefsX
{
    public static void SetIntArray(string key, int[] value)
    {
        PlayerPrefs.SetString(key, string.Join(",", value));
    }

    public static int[] GetIntArray(string key)
    {
        return Array.ConvertAll(Split(key), s => int.Parse(s));
    }

    public static int[] GetIntArray(string key, int defaultValue, int defaultSize)
    {
        if (PlayerPrefs.HasKey(key)) return GetIntArray(key);
        int[] a = new int[defaultSize];
        Array.Fill(a, defaultValue);
        return a;
    }

    public static void SetFloatArray(string key, float[] value)
    {
        PlayerPrefs.SetString(key, string.Join(",", Array.ConvertAll(value, f => f.ToString(CultureInfo.InvariantCulture))));
    }

    public static float[] GetFloatArray(string key)
    {
        return Array.ConvertAll(Split(key), s => float.Parse(s, CultureInfo.InvariantCulture));
    }

    public static float[] GetFloatArray(string key, float defaultValue, int defaultSize)
    {
        if (PlayerPrefs.HasKey(key)) return GetFloatArray(key);
        float[] a = new float[defaultSize];
        Array.Fill(a, defaultValue);
        return a;
    }

    static string[] Split(string key)
    {
        return PlayerPrefs.GetString(key).Split(',', StringSplitOptions.RemoveEmptyEntries);
    }
}
