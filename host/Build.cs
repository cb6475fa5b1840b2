// Part of the host (the stand-in for the Unity player): what a Unity scene file would hold, made in code.
using System;
using System.Reflection;
using UnityEngine;

public static class Build
{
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

    public static void Set(object target, string field, object value)
    {
        for (Type t = target.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
            if (f != null) { f.SetValue(f.IsStatic ? null : target, value); return; }
        }
        throw new MissingFieldException(target.GetType().Name, field);
    }
}
