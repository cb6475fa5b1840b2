internal enum LevelEnum:int
{
    Bass,
    Middle,
    Advance
}

internal enum LevelValue : int
{
    bass = LevelEnum.Bass,
    middle = LevelEnum.Middle,
    advance = LevelEnum.Advance
}
