// placeholder until the fishing scene builder lands (helper overwrites this file)
public static partial class Scenes
{
    public static void Fishing(int location, int checkPoint, bool tutorial) { UnityEngine.Debug.Log("no fishing scene yet"); }
}
