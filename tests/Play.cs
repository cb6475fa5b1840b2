using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
    public static string Prefs;

    public static void Start(string scene, bool simulation = true, bool keepPrefs = false)
    {
        if (!keepPrefs) Prefs = Path.GetTempFileName();
        Program.Start(scene, Prefs, simulation);
    }

    public static string Do(params string[] commands)
    {
        string shown = "";
        foreach (string c in commands) shown += Program.Command(c);
        return shown;
    }
}
