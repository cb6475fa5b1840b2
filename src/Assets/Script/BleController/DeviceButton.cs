using UnityEngine;

public class DeviceButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void DeviceButton1And2Menu()
	{
		
		if (BleShootingPlugin.GetIsEnabled ()) {

		}
	}
	public void DeviceUpDown()
	{

	}
	/// <summary>
	/// Feels the line.
	/// </summary>
	/// <param name="direction">Direction.</param>
	public void FishLine (int direction,int directionIndex){


	}
}
