using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Carousel that shows at most three of the first ButtonIndex pictures. Slot 1 is the centred,
/// highlighted one.
/// </summary>
public class ButtonEasyMove : MonoBehaviour {

	[SerializeField]
	public GameObject[] Picture;
	[SerializeField]
	public int ButtonIndex;
	[SerializeField]
	public List<Animator> ButtonAnimator;
	[SerializeField]
	public GameObject center;
	[SerializeField]
	public List<Text> ButtonText;

	private Vector3[] RememberPoint;
	private int moveButtonIndex = 0, moveButtonIndextemp = 0;
	private string Highlight = "Highlighted";
	private string Press = "Pressed";
	private string Normal = "Normal";
	/// <summary>
	/// Awake this instance.
	/// </summary>
	void Awake () {

	}
	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () {

	}

	/// <summary>
	/// Caches the starting local positions of the first ButtonIndex pictures once, and these become
	/// the slot positions. Picture must hold at least ButtonIndex entries.
	/// </summary>
	private void initalButtonEasyMove()
	{
		if (RememberPoint == null) {
			RememberPoint = new Vector3[ButtonIndex];
			for (int a = 0; a < ButtonIndex; a++) {
				RememberPoint [a] = new Vector3 (Picture [a].transform.localPosition.x, Picture [a].transform.localPosition.y, Picture [a].transform.localPosition.z);
			}
		}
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
	/// Raises the button event.
	/// </summary>
	/// <param name="num">Number.</param>
	public void OnButton(int num)
	{
		initalButtonEasyMove ();
		// With three or more buttons only three slots are filled; with fewer, every button gets a
		// slot.
		if(ButtonIndex >= 3)
		{
			moveButtonIndextemp = num;
			moveButtonIndex = num;
			ButtonAllVisible(false);
			for (int a = 0; a < 3; a++) {
				CheckButtonPosition (a);
			}
		}
		else
		{
			moveButtonIndextemp = num;
			moveButtonIndex = num;
			ButtonAllVisible(false);
			for (int a = 0; a < ButtonIndex; a++) {
				CheckButtonPosition (a);
			}
		}

	}
	/// <summary>
	/// Raises the button event.
	/// </summary>
	public void OnButton()
	{
		initalButtonEasyMove ();
		ButtonAllVisible(false);
		if(ButtonIndex >= 3)
		{
			for (int a = 0; a < 3; a++) {
				CheckButtonPosition (a);
			}
		}
		else
		{
			for (int a = 0; a < ButtonIndex; a++) {
				CheckButtonPosition (a);
			}
		}
	}
	/// <summary>
	/// Gets the index of the button.
	/// </summary>
	/// <returns>The button index.</returns>
	public int GetButtonIndex()
	{
		// Returns the index shown in the centre slot (moveButtonIndex + 1), wrapping on
		// Picture.Length. For example, with 5 pictures and moveButtonIndex 4 it returns 0.
		if (moveButtonIndex == Picture.Length - 1) {
			return 0;
		}
		return moveButtonIndex + 1;
	}
	/// <summary>
	/// Previouses the button.
	/// </summary>
	public void PrevButton()
	{
		SoundPlay.Instance.PlayMainSound ("UI/Buttom_Highlighted");
		// Jumping to ButtonIndex lets the decrement below land on the last index.
		if (moveButtonIndex == 0) {
			moveButtonIndex = ButtonIndex;
		}
		ButtonAllVisible (false);
		moveButtonIndex--;
		if(ButtonIndex >= 3){
			for (int a = 0; a < 3; a++) {
				CheckButtonPosition (a);
			}
		}
		else{
			for (int a = 0; a < ButtonIndex; a++) {
				CheckButtonPosition (a);
			}
		}
		moveButtonIndextemp = moveButtonIndex;
	}
	/// <summary>
	/// Nexts the button.
	/// </summary>
	public void NextButton()
	{
		SoundPlay.Instance.PlayMainSound ("UI/Buttom_Highlighted");
		// Jumping to -1 lets the increment below land on 0.
		if (moveButtonIndex >= ButtonIndex - 1) {
			moveButtonIndex = -1;
		}
		ButtonAllVisible (false);
		moveButtonIndex++;

		if(ButtonIndex >= 3){
			for (int a = 0; a < 3; a++) {
				CheckButtonPosition (a);
			}
		}
		else{
			for (int a = 0; a < ButtonIndex; a++) {
				CheckButtonPosition (a);
			}
		}
		moveButtonIndextemp = moveButtonIndex;

	}
	/// <summary>
	/// Sets the center.
	/// </summary>
	public void SetCenter()
	{
		for (int a = 0; a < ButtonIndex; a++) {
			Picture [a].transform.SetParent (this.gameObject.transform);
		}
	}
	/// <summary>
	/// Buttons all visible.
	/// </summary>
	/// <param name="visible">If set to <c>true</c> visible.</param>
	public void ButtonAllVisible(bool visible)
	{
		for (int a = 0; a < ButtonIndex; a++) {
			Picture[a].SetActive(visible);
			// When ButtonText is assigned it needs at least ButtonIndex entries.
			if(ButtonText != null)
			ButtonText [a].color = new Color (1, 1, 1,0.56f);
		}
	}
	/// <summary>
	/// Checks the button position.
	/// </summary>
	/// <param name="num">Number.</param>
	public void CheckButtonPosition(int num)
	{
		// Slot index is moveButtonIndex + num, wrapped. With ButtonIndex 5, moveButtonIndex 4 and
		// num 2 it gives 1. With fewer than three buttons an overflow snaps to 0 instead.
		int checknum = moveButtonIndex + num;
		if(ButtonIndex >= 3)
		{
			if (checknum >= ButtonIndex) {
				checknum -= ButtonIndex;
			}
		}
		else
		{
			if (checknum >= ButtonIndex) {
				checknum = 0;
			}
		}
		
		Picture [checknum].SetActive (true);
		// Positions are applied only after initalButtonEasyMove has filled RememberPoint.
		if(RememberPoint!= null)
		Picture [checknum].transform.localPosition = RememberPoint [num];

		// The centre slot is reparented under center and highlighted; the other slots return under
		// this object as Normal.
		if (num == 1) {
			Picture [checknum].transform.SetParent (center.transform);
			ButtonVisible (checknum,true);
		} else {
			Picture [checknum].transform.SetParent (this.gameObject.transform);
			ButtonVisible (checknum,false);
		}

	}
	/// <summary>
	/// Buttons the visible.
	/// </summary>
	/// <param name="index">Index.</param>
	/// <param name="visible">If set to <c>true</c> visible.</param>
	public void ButtonVisible(int index, bool visible)
	{
		if (visible == true) {
			Debug.Log("index!!!!!"+index);
			ButtonAnimator[index].StopPlayback();
			ButtonAnimator[index].Play (Highlight);
			if(ButtonText != null)
				ButtonText[index].color = Color.white;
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
		SoundPlay.Instance.PlayMainSound ("UI/Buttom_Pressed");
	}

	/// <summary>
	/// Buttons the animator play.
	/// </summary>
	/// <param name="name">Name.</param>
	public void ButtonAnimatorPlay (string name)
	{
		ButtonAnimator[GetButtonIndex()].StopPlayback();
		ButtonAnimator[GetButtonIndex()].Play (name);
		Debug.Log ("ButtonAnimatorPlay: " + name);
	}
}
