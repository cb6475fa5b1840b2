/*
 * Drives the in-level prompt panels: the mission text for a checkpoint, the finish panel that
 * offers the next checkpoint or ends the area, and tip panels for the shop, a low-level rod and
 * equipment upgrades. Other scripts reach it through the static Instance set in Awake. They call a
 * Set method with true to show its panel and false to hide it. Showing switches the panel's button
 * Animator to "Highlighted", and the quest, rod and equipment panels also play a UI sound and
 * switch to "Pressed" when hidden. The mission text and the finish choice both read
 * Global.checkPoint, so it must hold the current level before those panels are shown.
 */
using UnityEngine.SceneManagement;
using UnityEngine.UI;

using UnityEngine;

/// <summary>
/// QuestManger extends MonoBehaviour.
/// </summary>
public class QuestManger : MonoBehaviour {
	
	[SerializeField]
	private GameObject QuestPanel;
	/// <summary>
	/// Receives the mission string of the current checkpoint each time the quest panel is shown.
	/// </summary>
	[SerializeField]
	private Text QuestPanel_Text;
	
	[SerializeField]
	private Animator QuestPanelButton;
	
	[SerializeField]
	private GameObject FishRodLowLevel;
	[SerializeField]
	private Animator FishRodLowLevelButton;
	
	[SerializeField]
	private GameObject[] starPosition;
	
	[SerializeField]
	private GameObject StarParticle;
	
	[SerializeField]
	private GameObject MoneyParticle;

	[SerializeField]
	private GameObject NextLevel;

	[SerializeField]
	private Animator NextLevelButton;

	[SerializeField]
	private GameObject AllLevel;
	
	[SerializeField]
	private GameObject AllLevelOK;
	[SerializeField]
	private GameObject AllLevelNext;

	[SerializeField]
	private Animator AllLevelButton;

	[SerializeField]
	private Animator AllLevelNextButton;

	[SerializeField]
	private GameObject ShopTips;

	[SerializeField]
	private Animator ShopTipsButton;

	[SerializeField]
	private GameObject UpdateEqu;
	
	[SerializeField]
	private Animator UpdateEquButton;
	
	private int ram;
	
	/// <summary>
	/// Set in Awake, so a QuestManger that awakes later replaces an earlier one, and callers must
	/// not use Instance before this Awake has run.
	/// </summary>
	public static QuestManger Instance;
	void Awake() {
		Instance = this;
	}

	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () {
		System.Random ran = new System.Random ();
		ram = ran.Next (0, 1);
	}
	/// <summary>
	/// Sets the pause or reconnect panel.
	/// </summary>
	/// <param name="visible">If set to <c>true</c> visible.</param>
	public void SetPauseOrReconnect(bool visible)
	{
		// Toggles the GameObject this component sits on, unlike the other setters, which toggle
		// serialized panels.
		gameObject.SetActive (visible);
	}
	/// <summary>
	/// Sets the quest panel.
	/// </summary>
	/// <param name="visible">If set to <c>true</c> visible.</param>
	public void SetQuestPanel(bool visible)
	{
		Debug.Log("SetQuestPanel!!"+visible);
		QuestPanel.SetActive (visible);
		if (visible == true) {
			
			// The text comes from Global.checkPoint, so checkpoint 3 shows
			// ReadData.GetGameMission(3).mission.
			QuestPanel_Text.text = ReadData.Instance.GetGameMission(Global.checkPoint).mission;
			QuestPanelButton.StopPlayback ();
			QuestPanelButton.Play ("Highlighted");
			SoundPlay.Instance.PlayMainSound("UI/Quest_Get");
		} else {
			QuestPanelButton.StopPlayback ();
			QuestPanelButton.Play ("Pressed");
			SoundPlay.Instance.PlayMainSound("UI/Buttom_Pressed");
		}
	}
	/// <summary>
	/// Sets the quest finsh pane.
	/// </summary>
	/// <param name="visible">If set to <c>true</c> visible.</param>
	public void SetQuestFinishPane(bool visible)
	{
		if (visible == true) {
			// At the last checkpoint the all-levels panel appears. In the Ocean area only its OK
			// button is offered; elsewhere Global.checkPoint5 is raised and a Next button is shown
			// instead.
			if(Global.checkPoint == (int)Global.QuestMode.LastCheckPoint)
			{
				AllLevel.SetActive(true);
				if(Global.gameSence == (int)GameSence.Ocean)
				{
					AllLevelOK.SetActive(true);
					AllLevelButton.StopPlayback();
					AllLevelButton.Play("Highlighted");
				}
				else
				{
					Global.checkPoint5 = true;
					AllLevelNext.SetActive(true);
					AllLevelNextButton.StopPlayback();
					AllLevelNextButton.Play("Highlighted");
				}
				
			}
			else
			{
				NextLevel.SetActive(true);
				NextLevelButton.StopPlayback();
				NextLevelButton.Play("Highlighted");
			}
		} else {
            // Hiding clears all four finish objects whichever branch showed them, so a caller need
            // not remember which one was used.
            AllLevel.SetActive(false);
            AllLevelOK.SetActive(false);
            AllLevelNext.SetActive(false);
            NextLevel.SetActive(false);
        }
	}

	/// <summary>
	/// Sets the shop tips pane.
	/// </summary>
	/// <param name="visible">If set to <c>true</c> visible.</param>
	public void SetShopTipsPane(bool visible)
	{
		if (visible == true) {
			ShopTips.SetActive(true);
			ShopTipsButton.StopPlayback();
			ShopTipsButton.Play("Highlighted");
		} else {
			ShopTips.SetActive(false);
		}
	}
	public void NextUnlockedKey1()
	{
		SelecttSence.CheckLocation();
	}

	/// <summary>
	/// Sets the fish rod level.
	/// </summary>
	/// <param name="visible">If set to <c>true</c> visible.</param>
	public void SetFishRodLevel(bool visible)
	{
		FishRodLowLevel.SetActive (visible);
		if (visible == true) {
			FishRodLowLevelButton.StopPlayback ();
			FishRodLowLevelButton.Play ("Highlighted");
			SoundPlay.Instance.PlayMainSound("UI/Quest_Get");
		} else {
			FishRodLowLevelButton.StopPlayback ();
			FishRodLowLevelButton.Play ("Pressed");
			SoundPlay.Instance.PlayMainSound("UI/Buttom_Pressed");
		}
	}

	public void SetUpdateEqu(bool visible)
	{
		UpdateEqu.SetActive (visible);
		if (visible == true) {
			UpdateEquButton.StopPlayback ();
			UpdateEquButton.Play ("Highlighted");
			SoundPlay.Instance.PlayMainSound("UI/Quest_Get");
		} else {
			UpdateEquButton.StopPlayback ();
			UpdateEquButton.Play ("Pressed");
			SoundPlay.Instance.PlayMainSound("UI/Buttom_Pressed");
		}
	}

}
