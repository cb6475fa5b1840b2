/*
 * Static helpers for the rod bend. WRatio gives the normalized cantilever deflection at a point,
 * and RodPosition interpolates between two points by that ratio.
 */
using UnityEngine;
using VRFishingGameKit.FishRod;
namespace VRFishingGameKit.FishRod
{
	public class FishingRodCurve
	{
		public float CurveLength;

		public static float WRatio(float Length,float position){
			//ArrowRod Displacement
			// at Length 
			if (Length == 0) {
				// A zero length returns 0 instead of dividing by zero.
				return 0;
			}

			float temp = position * position * (3 * Length - position);
			temp = temp / (2 * Length * Length * Length);

			return temp;
		}

		public static Vector3 RodPosition (Vector3 APosition, Vector3 BPosition, float ratio)
		{
			//		控制桿 根據 動態變化 拉桿  根基點在B 產生的偏移量
			Vector3 BUD = APosition + ((BPosition - APosition) * ratio);
			// A ratio of 0 gives A and 1 gives B; the ratio is not clamped.
			return BUD;
		}
	}
}
