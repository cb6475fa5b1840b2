/*
 * Shows or hides its own GameObject; Instance is set once the object first becomes active.
 */
using UnityEngine;

public class TutorialBubble : MonoBehaviour {
	public static TutorialBubble Instance;
	void Awake()
	{
		Instance=this;
	}
	public void SetBubbleVisible(bool Visible)
	{
		Debug.Log("");
		gameObject.SetActive(Visible);
	}
}
