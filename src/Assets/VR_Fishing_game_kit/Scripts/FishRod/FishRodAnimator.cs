/*
 * Forwards each swing call to the FishEngine given earlier through SetFishEngine.
 */
using UnityEngine;
using VRFishingGameKit.FishRod;

public class FishRodAnimator : MonoBehaviour {

    private FishEngine mFishEngine;

    public void SetFishEngine(FishEngine temp)
    {
        mFishEngine = temp;
    }

    public void swing()
    {
        mFishEngine.ReceiveSwing();
    }

}
