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
		if (FallowXAngle) 
		{
			tempX = Fallow.transform.localRotation.eulerAngles.x;
			gameObject.transform.localRotation = Quaternion.Euler (tempX, 0, 0);
		}
		if (FallowYAngle) 
		{
			tempX = Fallow.transform.localRotation.eulerAngles.y;
			gameObject.transform.localRotation = Quaternion.Euler (0,tempX, 0);
		}
		if (FallowZAngle)
		{
			tempX = Fallow.transform.localRotation.eulerAngles.z;
			gameObject.transform.localRotation = Quaternion.Euler (0,0,tempX);
		}
	}
}
