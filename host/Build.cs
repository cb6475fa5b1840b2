// Part of the host (the stand-in for the Unity player): what a Unity scene file would hold, made in code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Build
{
    /// <summary>
    /// Makes a GameObject, parents it without keeping world placement (SetParent with false), tags
    /// it, and deactivates it last, so an object asked to be inactive is already parented and
    /// tagged when it goes inactive.
    /// </summary>
    public static GameObject Obj(string name, GameObject parent = null, string tag = null, bool active = true)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform, false);
        if (tag != null) go.tag = tag;
        if (!active) go.SetActive(false);
        return go;
    }

    public static GameObject Prefab(string name)
    {
        return EngineHost.Prefab(name);
    }

    /// <summary>
    /// Walks from the runtime type up through its base types, because DeclaredOnly finds only
    /// fields declared on each exact type; this reaches private fields of base classes, the first
    /// match wins, a static field is set with a null target, and an unknown name throws
    /// MissingFieldException.
    /// </summary>
    public static void Set(object target, string field, object value)
    {
        for (Type t = target.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
            if (f != null) { f.SetValue(f.IsStatic ? null : target, value); return; }
        }
        throw new MissingFieldException(target.GetType().Name, field);
    }

    /// <summary>
    /// Arguments alternate name, value, name, value; an odd count throws IndexOutOfRangeException
    /// on the last name, and a non-string name throws InvalidCastException.
    /// </summary>
    public static void Set(object o, params object[] fieldsAndValues)
    {
        for (int i = 0; i < fieldsAndValues.Length; i += 2) Set(o, (string)fieldsAndValues[i], fieldsAndValues[i + 1]);
    }

    public static List<GameObject> Prefabs(string format, int first, int count)
    {
        // Example: format "Fish{0}", first 3, count 2 loads Fish3 then Fish4.
        return Enumerable.Range(first, count).Select(i => Prefab(string.Format(format, i))).ToList();
    }

    public static Text Label(GameObject parent, string name, string text)
    {
        Text t = Obj(name, parent).AddComponent<Text>();
        t.text = text;
        return t;
    }
}
