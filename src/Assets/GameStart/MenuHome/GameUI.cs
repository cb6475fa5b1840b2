/*
 * Runs a pause-style menu of Animator buttons that is navigated by direction input and confirmed
 * by keys. tempIndex tracks the highlighted button and wraps at both ends of ButtonIndex.
 * ButtonEnter runs the action of that button: resume hides the menu, notifies the TensionManager
 * and sets Time.timeScale back to 1, and quit loads the MonoHome scene. GameSettingInital must run
 * when the menu opens so that the first button is highlighted. SetGameUITensionManager must be
 * called before resume is chosen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

using VRFishingGameKit.Tesion;

/// <summary>
/// Game user interface.
/// </summary>
public class GameUI : MonoBehaviour {
	/// <summary>
	/// The button index.
	/// </summary>
	[SerializeField]
	public int ButtonIndex;
	/// <summary>
	/// The button.
	/// </summary>
	[SerializeField]
	public Animator[] Button;
	/// <summary>
	/// A value of -1 means no button has been chosen yet, and ButtonEnter ignores input in that
	/// state. mtempIndex copies tempIndex after each move.
	/// </summary>
	private int tempIndex = -1, mtempIndex = -1;
	private TensionManager mTensionManager;
	private int ChoseSence = -1;

	private enum SettingChose
	{
		resume,
		equipment,
		shop,
		setting,
		quit,
		max,
	}
	private bool ButtonActionTag;
	
	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update () {

	}

	public void SetGameUITensionManager(TensionManager temp)
	{
		mTensionManager = temp;
	}
	
	public void GameSettingInital()
	{
		tempIndex = 0;
		mtempIndex = 0;
		ChoseSence = -1;
		Button [tempIndex].StopPlayback ();
		Button [tempIndex].Play ("Highlighted");
		Debug.Log ("GameSettingInital  tempIndex Play:" + tempIndex);
	}

	public void DeviceDirection(int direction)
	{
		// While ChoseSence is -1, directions move the highlight: direction 2 moves forward and any
		// other value moves backward.
		if (ChoseSence == -1) {
			DirectionSettingButtonCheck(direction);
		} else {
			DirectionSettingFunction(direction);
		}
	}
	public void DirectionSettingButtonCheck(int direction)
	{
		if (direction == 2) {
			ButtonNext ();
		} else {
			ButtonLast ();
		}
	}
	public void DirectionSettingFunction(int direction)
	{}

	public void GameUIKey1()
	{
		if (ChoseSence == -1) {
			ButtonEnter ();
		} else {

		}
	}
	
	public void GameUIKey2()
	{
		if (ChoseSence == -1) {
			// Key2 resumes straight away, whichever button is highlighted.
			ButtonAction(0);
		} else {
			
		}

	}
	public void ButtonNext()
	{
		tempIndex++;
		// Wraps forward, so with ButtonIndex 5 the index goes from 4 to 0. Every other button is
		// then reset to Normal.
		if (tempIndex >= ButtonIndex) {
			tempIndex = 0;
		}
		Button [tempIndex].StopPlayback ();
		Button [tempIndex].Play ("Highlighted");
		for (int a = 0; a < Button.Length; a++) {
			if (a == tempIndex) {
				continue;
			}

			Button [a].StopPlayback ();
			Button [a].Play ("Normal");
		}
		mtempIndex = tempIndex;
	}
	public void ButtonLast()
	{
		tempIndex--;
		// Wraps backward, so from 0 the highlight jumps to ButtonIndex - 1.
		if (tempIndex < 0) {
			tempIndex = ButtonIndex -1;
		}
		Button [tempIndex].StopPlayback ();
		Button [tempIndex].Play ("Highlighted");
		for (int a = 0; a < Button.Length; a++) {
			if(a == tempIndex)
			{
				continue;
			}
			
			Button [a].StopPlayback ();
			Button [a].Play ("Normal");
		}
		mtempIndex = tempIndex;
	}
	public void ButtonEnter()
	{
		if (tempIndex == -1) {
			return;
		}
		Button [mtempIndex].Play ("Pressed");
		ButtonAction (mtempIndex);
	}
	public void ButtonAction(int chose)
	{
		switch(chose)
		{
		    case (int)SettingChose.resume:
			    this.gameObject.SetActive(false);
			    mTensionManager.GameUIChose(1);
				for(int a=0; a< Button.Length; a++)
				{
					Button [mtempIndex].StopPlayback ();
					Button [mtempIndex].Play ("Normal");
				}
				Time.timeScale = 1;
		    break;
		    case (int)SettingChose.equipment:
			   break;
		    case (int)SettingChose.shop:
			    
			   break;
		    case (int)SettingChose.setting:
			   
			  break;
		    case (int)SettingChose.quit:
			    // Quitting clears the VR angle flag and restores normal time along with the scene
			    // change.
			    Global.VRAngle = false;
				SceneManager.LoadScene ("MonoHome");
				Time.timeScale = 1;
				
			  break;

		}
	}
	public void ChoseSenceReturn()
	{
		switch(ChoseSence)
		{
			    case 1:
				   
				break;
			    case 2:
				    
				break;
			    case 3:
				  
				break;
		}
		ChoseSence = -1;
	}

	public void ButtonFun()
	{
		// Polls for keys released this frame, so it acts only when it is called during a frame:
		// down moves forward, up moves backward and Return confirms.
		if (Input.GetKeyUp("down")) {
			ButtonNext();
		} else if(Input.GetKeyUp("up")){
			ButtonLast();
		}
		else if(Input.GetKeyUp(KeyCode.Return)){
			ButtonEnter();
		}
	}
}
