/*
 * Each frame, copies the chosen Euler axes of Fallow's local rotation onto this object's local
 * rotation, with the axes not chosen set to 0.
 */
using UnityEngine;

public class FallowCamera : MonoBehaviour {
	[SerializeField]
	public bool FallowXAngle;
	[SerializeField]
	public bool FallowYAngle;
	[SerializeField]
	public bool FallowZAngle;

	[SerializeField]
	public GameObject Fallow;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		FallowXYZ ();
	}
	void FallowXYZ()
	{
		// Each enabled axis rewrites the rotation from the accumulated angles, so the final value
		// holds all enabled axes. With no axis enabled, the rotation is left untouched.
		Vector3 angles = Vector3.zero;
		if (FallowXAngle) 
		{
			angles.x = Fallow.transform.localRotation.eulerAngles.x;
			gameObject.transform.localRotation = Quaternion.Euler (angles);
		}
		if (FallowYAngle) 
		{
			angles.y = Fallow.transform.localRotation.eulerAngles.y;
			gameObject.transform.localRotation = Quaternion.Euler (angles);
		}
		if (FallowZAngle)
		{
			angles.z = Fallow.transform.localRotation.eulerAngles.z;
			gameObject.transform.localRotation = Quaternion.Euler (angles);
		}
	}
}
