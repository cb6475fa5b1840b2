/*
 * Exposes Y rotation limits, -45 to 45 by default, and keeps the last awakened instance in
 * Instance.
 */
using UnityEngine;

public class FallowFishing : MonoBehaviour {
	[SerializeField]
	private float maxRotationY = 45;
	[SerializeField]
	private float minRotationY = -45;

	public static FallowFishing Instance;

	void Awake () {
		Instance = this;
	}

	public float GetmaxRotationY () {
		return maxRotationY;
	}

	public float GetminRotationY () {
		return minRotationY;
	}
}
