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
		float tempX;
		Vector3 angles = Vector3.zero;
		if (FallowXAngle) 
		{
			tempX = Fallow.transform.localRotation.eulerAngles.x;
			angles.x = tempX;
			gameObject.transform.localRotation = Quaternion.Euler (angles);
		}
		if (FallowYAngle) 
		{
			tempX = Fallow.transform.localRotation.eulerAngles.y;
			angles.y = tempX;
			gameObject.transform.localRotation = Quaternion.Euler (angles);
		}
		if (FallowZAngle)
		{
			tempX = Fallow.transform.localRotation.eulerAngles.z;
			angles.z = tempX;
			gameObject.transform.localRotation = Quaternion.Euler (angles);
		}
	}
}
