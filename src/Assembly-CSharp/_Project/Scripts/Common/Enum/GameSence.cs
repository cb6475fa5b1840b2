/// <summary>
/// Four scenes, Harbor to Ocean, valued 0 to 3; max equals 4.
/// </summary>
internal enum GameSence : int
{
    Harbor,
    Lake,
    River,
    Ocean,
    max
}
