/*
 * Holds a fish object and its Animator; FishAnimatorPlay calls StopPlayback, then plays the swim
 * state only for chose 0 and does nothing more for other values.
 */
using UnityEngine;

namespace VRFishingGameKit.Fish
{
	public class FishManager : MonoBehaviour {
		[SerializeField]
		public GameObject Fish;
		[SerializeField]
		public Animator FishAnimator;
		[HideInInspector]
		private float FishWeight;
		[HideInInspector]
		private float FishLength;
		[HideInInspector]
		private float FishBasicPrice;
		[HideInInspector]
		private string FishName;
		public void FishAnimatorPlay(int chose)
		{
			
			FishAnimator.StopPlayback();
			switch(chose)
			{
			case 0:
				FishAnimator.Play("swim");
				break;
			}
		}
	}
}
