/*
 * Lets the player pick one of the current area's checkpoints from a ButtonMove row and loads the
 * matching level scene. Arrow input moves the ButtonMove highlight. Key1 turns its zero-based
 * index into a one-based checkpoint number. CheckPointSence maps Global.gameSence and that number
 * to a scene name, then stores the number in Global.checkPoint.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Menu check point.
/// </summary>
public class MenuCheckPoint : MonoBehaviour {
	[SerializeField]
	private ButtonMove CheckPoint;

	private MenuManager mMenuManager;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Inials the check point.
	/// </summary>
	public void InitalCheckPoint()
	{
		// Highlights the first checkpoint and resets ButtonMove's current index to 0.
		CheckPoint.OnButton (0);
	}
	/// <summary>
	/// Sets the menu manager.
	/// </summary>
	/// <param name="temp">Temp.</param>
	public void SetMenuManager(MenuManager temp)
	{
		mMenuManager = temp;
	}
	/// <summary>
	/// Key1.
	/// </summary>
	public void Key1()
	{
		// The third button (index 2), for example, selects checkpoint 3.
		CheckPointSence (CheckPoint.GetButtonIndex () + 1);
	}
	/// <summary>
	/// Key2.
	/// </summary>
	public void Key2()
	{
	}
	/// <summary>
	/// Checks the point arrow.
	/// </summary>
	/// <param name="direction">Direction.</param>
	public void CheckPointArrow(int direction)
	{
		// Direction 2 steps forward and any other value steps back; ButtonMove wraps at both ends.
		if (direction == 2) {
			CheckPoint.NextButton();
		} else {
			CheckPoint.PrevButton();
		}
	}

	public void CheckPointSence(int checkpoint)
	{
		// Checkpoints 1 to 5 map to scene names ending in C01 to C05, so Ocean with checkpoint 3
		// loads Scene_Ocean_C03. An area outside these four cases loads nothing here.
		switch(Global.gameSence)
		{
		case (int)GameSence.Lake:
			switch(checkpoint)
			{
			case 1:
				SceneManager.LoadScene("Scene_Lake_C01",LoadSceneMode.Single);
				break;
			case 2:
				SceneManager.LoadScene("Scene_Lake_C02", LoadSceneMode.Single);
				break;
			case 3:
				SceneManager.LoadScene("Scene_Lake_C03", LoadSceneMode.Single);
				break;
			case 4:
				SceneManager.LoadScene("Scene_Lake_C04", LoadSceneMode.Single);
				break;
			case 5:
				SceneManager.LoadScene("Scene_Lake_C05", LoadSceneMode.Single);
				break;
			}
			break;
		case (int)GameSence.Ocean:
			switch(checkpoint)
			{
			case 1:
				SceneManager.LoadScene("Scene_Ocean_C01",LoadSceneMode.Single);
				break;
			case 2:
				SceneManager.LoadScene("Scene_Ocean_C02", LoadSceneMode.Single);
				break;
			case 3:
				SceneManager.LoadScene("Scene_Ocean_C03", LoadSceneMode.Single);
				break;
			case 4:
				SceneManager.LoadScene("Scene_Ocean_C04", LoadSceneMode.Single);
				break;
			case 5:
				SceneManager.LoadScene("Scene_Ocean_C05", LoadSceneMode.Single);
				break;
			}
			break;
		case (int)GameSence.River:
			switch(checkpoint)
			{
			case 1:
				SceneManager.LoadScene("Scene_River_C01",LoadSceneMode.Single);
				break;
			case 2:
				SceneManager.LoadScene("Scene_River_C02", LoadSceneMode.Single);
				break;
			case 3:
				SceneManager.LoadScene("Scene_River_C03", LoadSceneMode.Single);
				break;
			case 4:
				SceneManager.LoadScene("Scene_River_C04", LoadSceneMode.Single);
				break;
			case 5:
				SceneManager.LoadScene("Scene_River_C05", LoadSceneMode.Single);
				break;
			}
			break;
		case (int)GameSence.Harbor:
			switch(checkpoint)
			{
			case 1:
				SceneManager.LoadScene("Scene_Horbor_C01",LoadSceneMode.Single);
				break;
			case 2:
				SceneManager.LoadScene("Scene_Horbor_C02", LoadSceneMode.Single);
				break;
			case 3:
				SceneManager.LoadScene("Scene_Horbor_C03", LoadSceneMode.Single);
				break;
			case 4:
				SceneManager.LoadScene("Scene_Horbor_C04", LoadSceneMode.Single);
				break;
			case 5:
				SceneManager.LoadScene("Scene_Horbor_C05", LoadSceneMode.Single);
				break;
			}
			break;
		}
		// Checkpoint 6 is handled outside the area switch and loads New Scene for every area.
		// Numbers outside 1 to 6 load nothing.
		if (checkpoint == 6) {
			SceneManager.LoadScene ("New Scene");
		}
		// This is written even when no scene was chosen. SceneManager.LoadScene finishes on a
		// later frame, so the new level sees this value.
		Global.checkPoint = checkpoint;

	}
}
