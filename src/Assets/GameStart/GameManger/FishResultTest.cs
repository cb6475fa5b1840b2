using UnityEngine;

/// <summary>
/// Debug-only driver for the fish result menu, opened once when the scene starts.
/// </summary>
public class FishResultTest : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameFishResult.Instance.SetFishResultMenu (true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI()
	{
		// The Up and Down on-screen buttons call into the GameFishResult singleton.
		if (GUI.Button (new Rect (10, 310, 80, 100), "Up")) {
			GameFishResult.Instance.CheckAdd();
		}
		if (GUI.Button (new Rect (10, 410, 80, 100), "Down")) {
			GameFishResult.Instance.ChangeDown();
		}
	}
}
