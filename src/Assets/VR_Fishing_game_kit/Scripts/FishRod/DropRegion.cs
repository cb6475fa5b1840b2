/*
 * Five drop regions, from Close at 0 to MiddleFar at 4.
 */
namespace VRFishingGameKit.FishRod {
internal enum DropRegion : int
{
    Close,
    Middle,
    Far,
    CloseMiddle,
    MiddleFar
}
}
