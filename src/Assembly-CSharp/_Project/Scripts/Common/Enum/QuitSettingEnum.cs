/// <summary>
/// Quit choices yes (0) and no (1); max equals 2, their count.
/// </summary>
internal enum QuitSettingEnum : int
{
    yes,
    no,
    max
}
