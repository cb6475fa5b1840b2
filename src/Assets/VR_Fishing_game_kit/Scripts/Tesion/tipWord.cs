/*
 * Five tip words valued 0 to 4, with max equal to 5.
 */
namespace VRFishingGameKit.Tesion {
internal enum tipWord : int
{
    GotBait,
    ReelToUpLine,
    LineBroken,
    FishWay,
    ReelToDownLine,
    max
}
}
