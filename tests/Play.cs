using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Tests share static game state and one prefs file at a time, so they run one after another.
/// </summary>
static class Play
{
    public static string Prefs;

    public static void Start(string scene, bool simulation = true, bool keepPrefs = false, string add = null)
    {
        // A fresh temp file per start resets all saved state unless keepPrefs asks to carry it
        // over.
        if (!keepPrefs) Prefs = Path.GetTempFileName();
        Program.Start(scene, Prefs, simulation, add);
    }

    public static string Do(params string[] commands)
    {
        string shown = "";
        foreach (string c in commands) shown += Program.Command(c);
        return shown;
    }
}

static class Fishing
{
    public static string Cast(int strength = 150)
    {
        // The 16-second wait outlasts the longest hook time, 15 seconds.
        return Play.Do("hold key1", "swing " + strength, "release key1", "wait 16");
    }

    public static string Land()
    {
        string shown = Play.Do("swing 100", "wait 2");
        // The 400-round cap stops the loop if the catch or the rod panel never shows.
        for (int i = 0; i < 400 && !shown.Contains("You caught:") && !shown.Contains("RodTooWeak"); i++)
            shown = shown.Contains("Pull now!") ? Play.Do("swing 100", "look") : Play.Do("down", "down", "wait 0.2", "look");
        return shown;
    }
}
