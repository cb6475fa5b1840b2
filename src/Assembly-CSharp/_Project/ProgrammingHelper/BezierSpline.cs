/*
 * Evaluates chained cubic Bézier curves, 3n+1 control points, in world space; with 7 points, t
 * 0.75 is the second curve at 0.5, and t of 1 or more is the last point.
 */
using UnityEngine;

public class BezierSpline : MonoBehaviour {

	[SerializeField] private Vector3[] points;

	public int CurveCount {
		get {
			return (points.Length - 1) / 3;
		}
	}

	public Vector3 GetPoint (float t) {
		int i;
		if (t >= 1f) {
			t = 1f;
			i = points.Length - 4;
		}
		else {
			t = Mathf.Clamp01(t) * CurveCount;
			i = (int) t;
			t -= i;
			i *= 3;
		}
		return transform.TransformPoint(Bezier.GetPoint(points[i], points[i + 1], points[i + 2], points[i + 3], t));
	}
}
