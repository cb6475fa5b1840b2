/*
 * Holds the tutorial overlay: two pictures and a tip box that other scripts toggle through the
 * static Instance assigned in Awake. Awake hides both pictures and the tips, so they appear only
 * when a setter turns them on. SetPauseOrReconnect hides or shows the whole object, which
 * Quittutorial does while pausing.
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

public class TutorialManager : MonoBehaviour {

//TutorialSet
[SerializeField] private GameObject Win;
[SerializeField] private GameObject PictureA;
[SerializeField] private GameObject PictureB;
[SerializeField] private GameObject Tips;
[SerializeField] private Text TipText;

	public static TutorialManager Instance;

	void Awake () {
        Instance = this;
        PictureA.SetActive (false);
		PictureB.SetActive (false);

        Tips.SetActive (false);
	}
	void Start () {
		
	}
	public void SetPauseOrReconnect(bool Visible){
		gameObject.SetActive( Visible );
			
	}
	/// <summary>
	/// The text is replaced even when visible is false.
	/// </summary>
	public void SetTipsText(string text,bool visible){
		TipText.text = text;
		Tips.SetActive (visible);
	}


	public void SetPictureAVisible(bool visible){
		PictureA.SetActive (visible);
	}

	public void SetPictureBVisible(bool visible){
		PictureB.SetActive (visible);
	}

}
