/*
 * Treats points as a chain of cubic Bezier curves that share endpoints, each three extra points
 * adding a curve, and maps t from 0 to 1 across the chain to a position, tangent or unit
 * direction.
 */
using UnityEngine;

public class TenssionMove : MonoBehaviour {

	[SerializeField] private GameObject[] points;

	public static TenssionMove Instance;

	void Awake()
	{
		Instance = this;
	}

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
			// E.g. 7 points give 2 curves; t = 0.75 scales to 1.5, which selects points 3 to 6 at
			// local t 0.5, and a t of 1 or more uses the end of the last curve.
			t = Mathf.Clamp01(t) * CurveCount;
			i = (int) t;
			t -= i;
			i *= 3;
		}
		return Bezier.GetPoint(
			points[i].transform.position, points[i + 1].transform.position, 
			points[i + 2].transform.position, points[i + 3].transform.position, t
		);
	}

	public Vector3 GetVelocity (float t) {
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
		return Bezier.GetFirstDerivative(
			points[i].transform.position, points[i + 1].transform.position, 
			points[i + 2].transform.position, points[i + 3].transform.position, t
		);
	}

	public Vector3 GetDirection (float t) {
		return GetVelocity(t).normalized;
	}
}
