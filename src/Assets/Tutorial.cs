/*
 * Tutorial prompt on the menu. Button 1 records the tutorial flag through ReadData, shows the
 * loading page, sets Harbor and checkpoint 1 as the current area and checkpoint, and loads the
 * Tutorial scene. Button 0 does nothing after ButtonPress. TutorialArrow moves the highlight, with
 * 2 meaning next.
 */
using UnityEngine;
using VRFishingGameKit.Game;
using VRFishingGameKit.Lure;
using VRFishingGameKit.FishRodActionState;
using VRFishingGameKit.FishRod;
using VRFishingGameKit.Fish.FishActionState;
using VRFishingGameKit.Tesion;
using VRFishingGameKit.Fish.Utilities;
using VRFishingGameKit.Fish;
using VRFishingGameKit.Audio;
using VRFishingGameKit.Targets;
using VRFishingGameKit.Questing;
using VRFishingGameKit.Targets.TargetActionState;

using UnityEngine.SceneManagement;
using UnityEngine.UI;

using System.IO.IsolatedStorage;
using System.Xml.Serialization;

public class Tutorial : MonoBehaviour {
[SerializeField] private ButtonMove mscriptTutorial;

	void Start () {
	}

	public void InitalTutorialHighLight(){
		mscriptTutorial.OnButton (0);
	}
	//
	//			Button
	//
	public void Key1(){
		mscriptTutorial.ButtonPress();
        switch (mscriptTutorial.GetButtonIndex())
        {
            case 0:
                break;
            case 1:
                ReadData.Instance.SetFishTutorial(1);
                ConnctLoding.Instance.SetLoadingPage(true);
                // These statics are set before LoadScene so they are already in place when the
                // Tutorial scene starts.
                Global.gameSence = (int)GameSence.Harbor;
                Global.checkPoint = 1;
                SceneManager.LoadScene("Tutorial");
                break;
        }
	}
	public void TutorialArrow(int direction){
		if (direction == 2) {
			mscriptTutorial.NextButton ();
		} else {
			mscriptTutorial.PrevButton ();
		}
	}
}
