using UnityEngine;

/// <summary>
/// Declares no fields; its constructor, Start and Update are empty.
/// </summary>
public class FishingUIManager : MonoBehaviour {

	// Use this for initialization
	public FishingUIManager()
	{}
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
