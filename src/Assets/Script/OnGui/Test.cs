using UnityEngine;

public class Test : MonoBehaviour {
	public Animator anim;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnGUI()
	{
		// Plays "bend" on layer 0 from 60% of its normalized time instead of from the start.
		if(GUI.Button(new Rect(10,110,80,100),"Key1"))
		{
			anim.Play("bend",0,0.6f);
		}
		if(GUI.Button(new Rect(10,210,80,100),"Key2"))
		{
			anim.Play("bend back");
		}
		if(GUI.Button(new Rect(10,310,80,100),"Up"))
		{
		}
		if(GUI.Button(new Rect(10,410,80,100),"Down"))
		{
		}
	}
}
