/// <summary>
/// Three levels, Bass, Middle and Advance, with int values 0 to 2.
/// </summary>
internal enum LevelEnum:int
{
    Bass,
    Middle,
    Advance
}
