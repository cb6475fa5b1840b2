using UnityEngine;

/// <summary>
/// Declares no fields; its constructor, Start and Update are empty.
/// </summary>
public class FishResultUI : MonoBehaviour 
{
	public FishResultUI()
	{
	}
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
