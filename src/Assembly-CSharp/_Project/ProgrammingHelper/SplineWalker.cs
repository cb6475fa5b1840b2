/*
 * Moves its object along a Bézier spline each frame while pulling it toward SplineOrign by
 * distanceY. Update advances progress by deltaTime / duration × speed and turns at the ends
 * according to mode. SetAddDistanceY grows the pull, and Land reports a catch once when a point
 * comes within LandDistance, until SetSplineWalkerInital clears it.
 */
using UnityEngine;

public class SplineWalker : MonoBehaviour {

	public BezierSpline spline;
	public float duration;
	public SplineWalkerMode mode;
	[SerializeField] private Transform SplineOrign;//起點(玩家)位置，收線時魚往這裡靠近
	[SerializeField] private float LandDistance = 3.0f;//魚離起點小於此距離即釣上
	public static SplineWalker Instance;
	private float progress;
	private float speed = 1.0f;
	private float distanceY;
	private bool goingForward = true;
	private bool land;

	void Awake()
	{
		// The last instance to wake becomes Instance.
		Instance = this;
	}

	void Update () {
		float step = Time.deltaTime / duration * speed;
		if (goingForward) {
			progress += step;
			if (progress > 1f) {
				if (mode == SplineWalkerMode.Once) {
					progress = 1f;
				}
				else if (mode == SplineWalkerMode.Loop) {
					progress -= 1f;
				}
				else {
					// PingPong folds the overshoot back: 1.02 becomes 0.98 and the walker turns
					// around.
					progress = 2f - progress;
					goingForward = false;
				}
			}
		}
		else {
			progress -= step;
			if (progress < 0f) {
				// Likewise, −0.03 becomes 0.03 going forward.
				progress = -progress;
				goingForward = true;
			}
		}
		Vector3 position = spline.GetPoint(progress);
		Vector3 toOrign = SplineOrign.position - position;
		toOrign.y = 0;
		// y is zeroed so the pull is horizontal. Min caps it at the distance to SplineOrign, so
		// the fish never passes that point.
		transform.position = position + toOrign.normalized * Mathf.Min(distanceY, toOrign.magnitude);
	}

	public void SetSplineWalkerInital()
	{
		distanceY = 0.0f;
		goingForward = true;
		land = false;
	}

	public void SetEnableScript(bool temp)
	{
		enabled = temp;
	}

	public void SetProgress(float temp)
	{
		progress = temp;
	}

	public float GetProgressNotDirection()
	{
		return progress;
	}

	public void SetSpeed(float temp)
	{
		speed = temp;
	}

	/// <summary>
	/// 3------魚回頭(反向游)
	/// </summary>
	public void SetDirection(int direction)
	{
		if (direction == 3) {
			goingForward = !goingForward;
		}
	}

	/// <returns>1------魚往右游(Fish Jump Right) , 0------往左</returns>
	public int FishJumpDirectionValue()
	{
		return goingForward ? 1 : 0;
	}

	/// <summary>
	/// 收線(>0)魚往起點靠近，放線(<0)魚遠離
	/// </summary>
	public void SetAddDistanceY(float temp)
	{
		distanceY += temp;
	}

	/// <summary>
	/// 教學:魚不左右游，游到正前方(spline中間)停住
	/// </summary>
	public void TutorialLineDirection()
	{
		speed = 0.0f;
		// Speed 0 stops Update's own advance. This call moves progress toward 0.5 by at most
		// deltaTime / duration each time.
		progress = Mathf.MoveTowards(progress, 0.5f, Time.deltaTime / duration);
	}

	public Transform GetSplineOrignPoint()
	{
		return SplineOrign;
	}

	/// <returns>1------魚釣上(只回報一次)</returns>
	public int CheckDis()
	{
		return Land(transform.position) ? 1 : 0;
	}

	/// <returns>true------魚線終點到起點，魚釣上(只回報一次，不再回傳)</returns>
	public bool SetDisNotRecback(Transform end)
	{
		return Land(end.position);
	}

	bool Land(Vector3 position)
	{
		// Once land is set, every later check returns false until SetSplineWalkerInital resets it.
		if (land || Vector3.Distance(position, SplineOrign.position) > LandDistance) {
			return false;
		}
		land = true;
		Debug.Log("SplineWalker Land: " + Vector3.Distance(position, SplineOrign.position));
		return true;
	}
}
