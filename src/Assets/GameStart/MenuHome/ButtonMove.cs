using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// List navigation over ButtonAnimator. moveButtonIndextemp keeps the previously highlighted index
/// so it can be set back to Normal.
/// </summary>
public class ButtonMove : MonoBehaviour {
	public int ButtonIndex;
	public  List<Animator> ButtonAnimator;
	[SerializeField]
	public List<Image> ButtonImage;
	[SerializeField]
	public List<GameObject> ButtonGameObject;
	private int moveButtonIndex = 0,moveButtonIndextemp =0;
	private int ButtonCheckIndex = 0;
	private int ButtonNotLockNum = 0;
	private string Highlight = "Highlighted";
	private string Press = "Pressed";
	private string Normal = "Normal";
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}
	/// <summary>
	/// Sets the animator string.
	/// </summary>
	/// <param name="highlight">Highlight.</param>
	/// <param name="press">Press.</param>
	/// <param name="normal">Normal.</param>
	public void setAnimatorString(string highlight, string press, string normal)
	{
		Highlight = highlight;
		Press = press;
		Normal = normal;
	}

	/// <summary>
	/// Sets the index of the button check.
	/// </summary>
	/// <param name="Index">Index.</param>
	/// <param name="num">Number.</param>
	public void setButtonCheckIndex(int Index, int num)
	{
		ButtonCheckIndex = Index;
		moveButtonIndextemp = num;
		moveButtonIndex = num;
	}
	public void SetButtonNotLock(int num)
	{
		ButtonNotLockNum = num;
	}

	public void OnButton(int num)
	{
		ButtonVisible (num,true);
		moveButtonIndextemp = num;
		moveButtonIndex = num;
	}
	/// <summary>
	/// Gets the index of the button check.
	/// </summary>
	/// <returns>The button check index.</returns>
	public int GetButtonCheckIndex()
	{
		return ButtonCheckIndex;
	}
	/// <summary>
	/// Gets the index of the button.
	/// </summary>
	/// <returns>The button index.</returns>
	public int GetButtonIndex()
	{
		return  moveButtonIndex;
	}
	public void SetButtonIndex(int index)
	{
		moveButtonIndex = index;
	}
	/// <summary>
	/// Gets the button all.
	/// </summary>
	/// <returns>The button all.</returns>
	public int GetButtonAll()
	{
		return ButtonIndex;
	}
	public void PrevButton()
	{
		SoundPlay.Instance.PlayMainSound ("UI/Buttom_Highlighted");
		// Jumping to ButtonIndex lets the decrement land on the last button.
		if (moveButtonIndex == 0) {
			moveButtonIndex = ButtonIndex;
		}
		ButtonVisible (moveButtonIndextemp, false);
		moveButtonIndex--;
		ButtonVisible (moveButtonIndex, true);

		moveButtonIndextemp = moveButtonIndex;
	}
	public void NextButton()
	{
		SoundPlay.Instance.PlayMainSound ("UI/Buttom_Highlighted");
		// Jumping to -1 lets the increment land on 0.
		if (moveButtonIndex>= ButtonIndex - 1) {
			moveButtonIndex = -1;
		}
		ButtonVisible (moveButtonIndextemp, false);
		moveButtonIndex++;
		ButtonVisible (moveButtonIndex, true);

		moveButtonIndextemp = moveButtonIndex;
	}

	/// <summary>
	/// Prev the button set index.
	/// </summary>
	public void PrevButtonSetIndex()
	{
		// A ButtonCheckIndex of -1 turns off set-index navigation entirely.
		if (ButtonCheckIndex == -1) {
			return;
		}
		// With ButtonCheckIndex 1 the selection toggles between 0 and ButtonNotLockNum - 1. When
		// ButtonNotLockNum is 0 nothing happens, not even the sound.
		if (ButtonCheckIndex == 1) {
			if(ButtonNotLockNum!= 0)
			{
				SoundPlay.Instance.PlayMainSound ("UI/Buttom_Highlighted");
				if (moveButtonIndex == 0) {
					ButtonVisible (moveButtonIndextemp, false);
					moveButtonIndex = ButtonNotLockNum-1;
					ButtonAnimatorPlay("Highlighted");
				} else {
					ButtonAnimatorPlay("Normal",moveButtonIndextemp);
					moveButtonIndex = 0;
					ButtonVisible(moveButtonIndex, true);
				}
				moveButtonIndextemp = moveButtonIndex;
			}
		} else {
			SoundPlay.Instance.PlayMainSound ("UI/Buttom_Highlighted");
			// Otherwise indices 0 to ButtonCheckIndex - 1 form a ring, with ButtonNotLockNum - 1
			// inserted after the top when it is nonzero. With CheckIndex 3 and NotLockNum 6, Prev
			// goes 0, 5, 2, 1, 0.
			if (moveButtonIndex == 0 && ButtonNotLockNum != 0) {
				ButtonVisible (moveButtonIndextemp, false);
				moveButtonIndex = ButtonNotLockNum - 1;
				ButtonAnimatorPlay ("Highlighted");
				moveButtonIndextemp = moveButtonIndex;
				return;
			} else if (moveButtonIndex == 0) {
				moveButtonIndex = ButtonCheckIndex;
			} else if (moveButtonIndex == ButtonNotLockNum - 1) {
				ButtonAnimatorPlay ("Normal", moveButtonIndextemp);
				moveButtonIndex = ButtonCheckIndex;
			}

			ButtonVisible (moveButtonIndextemp, false);
			moveButtonIndex--;
			ButtonVisible (moveButtonIndex, true);
			moveButtonIndextemp = moveButtonIndex;
		}
	}
	/// <summary>
	/// Nexts the button set index.
	/// </summary>
	public void NextButtonSetIndex()
	{
		if (ButtonCheckIndex == -1) {
			return;
		}
		if (ButtonCheckIndex == 1) {
			if(ButtonNotLockNum!= 0)
			{
				SoundPlay.Instance.PlayMainSound ("UI/Buttom_Highlighted");
				if (moveButtonIndex == 0) {
					ButtonVisible (moveButtonIndextemp, false);
					moveButtonIndex = ButtonNotLockNum-1;
					ButtonAnimatorPlay("Highlighted");
				} else {
					ButtonAnimatorPlay("Normal",moveButtonIndextemp);
					moveButtonIndex = 0;
					ButtonVisible(moveButtonIndex, true);
				}
				moveButtonIndextemp = moveButtonIndex;
			}
		} else {
			SoundPlay.Instance.PlayMainSound ("UI/Buttom_Highlighted");
			// This mirrors the Prev ring: with CheckIndex 3 and NotLockNum 6, Next goes 0, 1, 2,
			// 5, 0.
			if (moveButtonIndex == ButtonNotLockNum - 1) {
				ButtonAnimatorPlay ("Normal", moveButtonIndextemp);
				moveButtonIndex = -1;
			} else {
				if (moveButtonIndex >= ButtonCheckIndex - 1 && ButtonNotLockNum != 0) {
					ButtonVisible (moveButtonIndextemp, false);
					moveButtonIndex = ButtonNotLockNum - 1;
					ButtonAnimatorPlay ("Highlighted");
					moveButtonIndextemp = moveButtonIndex;
					return;
				} else if (moveButtonIndex >= ButtonCheckIndex - 1) {
					moveButtonIndex = -1;
				}
			}
			ButtonVisible (moveButtonIndextemp, false);
			moveButtonIndex++;
			ButtonVisible (moveButtonIndex, true);
			moveButtonIndextemp = moveButtonIndex;
		}
	}
	/// <summary>
	/// Prev the button set reback.
	/// </summary>
	public void PrevButtonSetReback()
	{
		// Stops at the ends instead of wrapping. One step past index 0 sets the index to -1
		// without touching any highlight, and a later Next then highlights 0 again.
		if (moveButtonIndex > 0) {
			SoundPlay.Instance.PlayMainSound ("UI/Buttom_Highlighted");
			ButtonVisible (moveButtonIndextemp, false);
			moveButtonIndex--;
			ButtonVisible (moveButtonIndex, true);
			
			moveButtonIndextemp = moveButtonIndex;
		} else if (moveButtonIndex == 0) {
			moveButtonIndex--;
		} else {
			
		}
	}

	/// <summary>
	/// Nexts the button set reback.
	/// </summary>
	public void NextButtonSetReback()
	{
		Debug.Log ("moveButtonIndex:" + moveButtonIndex);
		// At the last button, one more step moves the index to ButtonIndex with no highlight
		// change; beyond that nothing happens.
		if (moveButtonIndex < ButtonIndex - 1) {
			SoundPlay.Instance.PlayMainSound ("UI/Buttom_Highlighted");
			ButtonVisible (moveButtonIndextemp, false);
			moveButtonIndex++;
			ButtonVisible (moveButtonIndex, true);
			
			moveButtonIndextemp = moveButtonIndex;
		} else if (moveButtonIndex == ButtonIndex - 1) {
			moveButtonIndex++;
		} else {
			
		}
	}

	/// <summary>
	/// Sets the check button image.
	/// </summary>
	/// <param name="num">Number.</param>
	/// <param name="UpAndDown">Up and down.</param>
	public void SetCheckButtonImage(int num, int UpAndDown)
	{
		// The index moves only when it currently equals num: down for UpAndDown 1, up for 2. Other
		// values leave it unchanged.
		if (UpAndDown == 1 && moveButtonIndex == num) {
			moveButtonIndex--;
		} else if (UpAndDown == 2 && moveButtonIndex == num) {
			moveButtonIndex++;
		}
	}

	/// <summary>
	/// Sets the image.
	/// </summary>
	/// <param name="colorTemp">Color temp.</param>
	/// <param name="index">Index.</param>
	public void SetImage(Color colorTemp, int index)
	{
		ButtonImage [index].color = colorTemp;
	}
	/// <summary>
	/// Buttons the visible.
	/// </summary>
	/// <param name="index">Index.</param>
	/// <param name="visible">If set to <c>true</c> visible.</param>
	public void ButtonVisible(int index, bool visible)
	{
		
		if (visible == true) {
			
			ButtonAnimator[index].StopPlayback();
			ButtonAnimator[index].Play (Highlight);
		} else {
			ButtonAnimator[index].StopPlayback();
			ButtonAnimator[index].Play (Normal);
		}
	}

	/// <summary>
	/// Buttons the press.
	/// </summary>
	public void ButtonPress()
	{
		ButtonAnimator[moveButtonIndex].StopPlayback();
		ButtonAnimator[moveButtonIndex].Play (Press);
		SoundPlay.Instance.PlayMainSound ("UI/Buttom_Pressed");
	}
	/// <summary>
	/// Buttons the animator play.
	/// </summary>
	/// <param name="name">Name.</param>
	public void ButtonAnimatorPlay (string name)
	{
		ButtonAnimator[moveButtonIndex].StopPlayback();
		ButtonAnimator[moveButtonIndex].Play (name);
	}
	/// <summary>
	/// Buttons the animator play.
	/// </summary>
	/// <param name="name">Name.</param>
	/// <param name="index">Index.</param>
	public void ButtonAnimatorPlay (string name, int index)
	{
		ButtonAnimator[index].StopPlayback();
		ButtonAnimator[index].Play (name);
	}

	public int GetGameObjectName(int index)
	{
		// The object name must contain an integer starting at character 11. int.Parse throws on
		// anything else, and Substring throws if the name is shorter. A name with 11 leading
		// characters followed by "12" returns 12.
		int a = int.Parse (ButtonGameObject [index].name.Substring (11));//name
		return a;
	}
}
