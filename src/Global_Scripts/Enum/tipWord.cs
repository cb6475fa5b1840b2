/// <summary>
/// Eleven tip words valued 0 to 10; max equals 11, and the first five match
/// VRFishingGameKit.Tesion.tipWord.
/// </summary>
internal enum tipWord : int
{
    GotBait,
    ReelToUpLine,
    LineBroken,
    FishWay,
    ReelToDownLine,
    CastWay,
    Three,
    two,
    one,
    go,
    PullNow,
    max
}
