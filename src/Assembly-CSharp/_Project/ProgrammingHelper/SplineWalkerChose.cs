/*
 * Each frame moves progress towards 1 (direction 2) or 0 (direction 1) at 1/duration per second
 * and puts the object there on the spline; direction 0 holds still, and Setwalkinital returns to
 * start, stopped.
 */
using UnityEngine;

public class SplineWalkerChose : MonoBehaviour {

	public BezierSpline spline;
	public float duration;
	private float progress;
	private int direction;

	void Update () {
		if (direction == 2) {
			progress = Mathf.Min(progress + Time.deltaTime / duration, 1f);
		}
		else if (direction == 1) {
			progress = Mathf.Max(progress - Time.deltaTime / duration, 0f);
		}
		transform.position = spline.GetPoint(progress);
	}

	public void Setwalkinital()
	{
		progress = 0.0f;
		direction = 0;
	}

	public void SetActive(bool visible)
	{
		enabled = visible;
	}

	/// <param name="temp">1------TurnDown(往回) , 2------TurnUp(收回，走到終點)</param>
	public void FishingLineDirection(int temp)
	{
		direction = temp;
	}

	public float GetProgress()
	{
		return progress;
	}
}
