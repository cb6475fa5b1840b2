/// <summary>
/// Tutorial buttons Video (0) and Training (1); max equals 2, their count.
/// </summary>
internal enum TutorialButton:int
{
    Video,
    Training,
    max
}
