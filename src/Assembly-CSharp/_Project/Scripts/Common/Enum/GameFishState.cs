/// <summary>
/// Game-flow and tutorial states stored as int and numbered from 0 in declaration order, so
/// inserting a member shifts the value of every later one.
/// </summary>
internal enum GameFishState:int
{
    Quest,
    QuestFinish,
    Fishing,
    FishSetting,
    FishRecordFinish,
    NextUnlock,
    isFishingBack,
    fishingResult,
    LineBroken,
    FishRodLevel,
    Casting,
    UpdateEqu,

    Wait,
    WaitFishing,
    WaitFishingHook,
    WaitFishPullNow,
    WaitFishResult,
    Game,

    TutorialAWelcome,

    TutorialStep1,

    TutorialStep2Ripples,
    TutorialStep2Ripples_2,
    TutorialStep3,
    TutorialStep4,
    TutorialStep5,
    TutorialStep6,
    TutorialStep7,
    TutorialStep8,
    TutorialStep9,
    TutorialStep10,
    TutorialStep11,
    TutorialStep11b,
    TutorialStep11c,
    TutorialStep11d,
    TutorialStep12,

    QuitPause,
    /// <summary>
    /// Holds 36, the number of states declared before it.
    /// </summary>
    max
}
