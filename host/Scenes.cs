// Part of the host (the stand-in for the Unity player): the build list, each scene made by its builder.
using UnityEngine;

public static partial class Scenes
{
    public static bool Simulation;
    static readonly string[] Locations = { "Horbor", "Lake", "River", "Ocean" };

    public static void Register(bool simulation)
    {
        Simulation = simulation;
        EngineHost.SceneBuilders["MainMenu"] = MainMenu;
        EngineHost.SceneBuilders["Tutorial"] = () => Fishing(0, 1, true);
        EngineHost.SceneBuilders["AppActivateTest"] = AppActivateTest;
        for (int l = 0; l < Locations.Length; l++)
            for (int c = 1; c <= 5; c++)
            {
                int location = l, checkPoint = c;
                EngineHost.SceneBuilders["Scene_" + Locations[l] + "_C0" + c] = () => Fishing(location, checkPoint, false);
            }
    }
}
