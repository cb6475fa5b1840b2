/// <summary>
/// Maps fight states to GameFishState values; FIGHT and TUTORIALFIGHT share one value.
/// </summary>
internal enum GameState : int
{
    FIGHT = GameFishState.Game,
    REAL_FIGHT = GameFishState.WaitFishPullNow,
    TUTORIALFIGHT = GameFishState.Game,
    TUTORIALREALFIGHT = GameFishState.WaitFishResult
}
