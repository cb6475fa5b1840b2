// Part of the host (the stand-in for the Unity player): the app activation screen.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    public static void AppActivateTest()
    {
        GameObject canvas = Build.Obj("Canvas");
        Build.Obj("Title", canvas).AddComponent<Text>().text = "App activation";
        Text text = Build.Obj("Answer", canvas).AddComponent<Text>();
        Build.Obj("AppActivateTest").AddComponent<AppActivateTest>().text = text;
    }
}
