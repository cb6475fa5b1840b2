/*
 * Pause window for the tutorial. InitalQuitTutorialManager slows time, shows the window with
 * button 0 highlighted and hides the other in-game UI singletons. Key2 reverses this and resumes
 * play; Key1 with button 0 leaves for the MainMenu scene. Instance is set in Awake so other
 * scripts can reach it. SetTensionManager must be called before Key2, which uses that manager
 * directly.
 */
using UnityEngine;
using VRFishingGameKit.Tesion;
using VRFishingGameKit.FishRod;
using UnityEngine.SceneManagement;

public class Quittutorial : MonoBehaviour {
[SerializeField] private GameObject Win;
[SerializeField] private ButtonMove QuitPause;

private TensionManager mTensionManager;

public static Quittutorial Instance;

	void Awake () {
        Instance = this;
	}
	void Start () {
		Win.SetActive(false);
	}

	public void SetTensionManager(TensionManager temp){
		mTensionManager = temp;
	}

	/// <summary>
	/// While visible, time runs at 0.0001 of normal speed; hiding restores 1.
	/// </summary>
	public void SetPauseOrReconnect(bool Visible){
		gameObject.SetActive( Visible );
        if(Visible)
		Time.timeScale = 0.0001f;
		else
		Time.timeScale = 1f;
	}

	public void InitalQuitTutorialHighLight(){
		QuitPause.OnButton (0);
	}
	//
	// 接口
	//
	public void InitalQuitTutorialManager(){
		// Time is slowed first. Global.Pause is raised, and each other singleton is hidden only if
		// its Instance exists.
		Time.timeScale = 0.0001f;
		gameObject.SetActive( true);

		Global.Pause = true;
		PauseSetting (true);
		if(TutorialManager.Instance!= null)
		TutorialManager.Instance.SetPauseOrReconnect (false);
		if(GameUIWord.Instance!= null)
		GameUIWord.Instance.SetPauseOrReconnect (false);
		if(GameTensionMeter.Instance!= null)
			GameTensionMeter.Instance.SetPauseOrReconnect(false);
		if(GameFishResult.Instance!= null)
			GameFishResult.Instance.SetPauseOrReconnect(false);
	}

	public void PauseSetting( bool visible){
		Win.SetActive (visible);
		if (visible)
			InitalQuitTutorialHighLight ();
	}
	//
	//			Button
	//
	public void Key1(){
		// Only button 0 acts, and button 1 does nothing. Button 0 shows the loading page, sets
		// Global.checkPoint to 6, loads MainMenu, then clears Pause and resets timeScale, since
		// Time.timeScale is global and would otherwise stay slowed in the next scene.
		switch (QuitPause.GetButtonIndex ()) {
		case 0:
            ConnctLoding.Instance.SetLoadingPage(true);
            Global.checkPoint = 6;
			SceneManager.LoadScene("MainMenu");
			Global.Pause = false;
            Time.timeScale = 1f;
			break;
		case 1:
			break;
		}
	}

	/// <summary>
	/// Reverses InitalQuitTutorialManager. Global.Pause is cleared unless GameUIWord exists and
	/// FishRodManger reports the Game state; in that case GoSecond is called and Pause is left as
	/// it is. Every path ends with timeScale set to 1.
	/// </summary>
	public void Key2(){
		PauseSetting (false);

		gameObject.SetActive( false);
		mTensionManager.GameUIChose (1);
        if(GameTensionMeter.Instance!= null)
        GameTensionMeter.Instance.SetSoundVisible(true);

		if(TutorialManager.Instance!= null)
		TutorialManager.Instance.SetPauseOrReconnect (true);
		if (QuestManger.Instance != null && FishRodManger.Instance != null)
        QuestManger.Instance.SetPauseOrReconnect(true);
		if(GameUIWord.Instance!= null){
		GameUIWord.Instance.SetPauseOrReconnect (true);
            if (FishRodManger.Instance != null && FishRodManger.Instance.GameSenceState == (int)GameFishState.Game) {
                GameUIWord.Instance.GoSecond();
            } else {
			Global.Pause = false;
            }
		}
		else
		{
            Time.timeScale = 1f;
            Global.Pause = false;
		}
		if(GameTensionMeter.Instance!= null)
			GameTensionMeter.Instance.SetPauseOrReconnect(true);
		if(GameFishResult.Instance!= null)
			GameFishResult.Instance.SetPauseOrReconnect(true);

        Time.timeScale = 1f;
	}

	public void PauseArrow(int direction){
		if (direction == 2) {
			QuitPause.NextButton ();
		} else {
			QuitPause.PrevButton ();
		}
	}
}
