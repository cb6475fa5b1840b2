/*
 * Shows the detail card for one entry of the fish collection: its name, star rating, recorded
 * weight and length, and a 3D model spawned under an anchor. The collection menu first hands over
 * itself and its GameObject through SetMenuFishGameObject and then calls SetFishResult. Either key
 * hides the card, re-shows that menu, resets its page and destroys the model.
 */
using UnityEngine;
using UnityEngine.UI;

public class FishCollectResult : MonoBehaviour {
	[SerializeField]
	private Text FishName;
	[SerializeField]
	private GameObject FishPointObject;
	[SerializeField]
	private GameObject[] StarObject;
	[SerializeField]
	private Text FishWeight;
	[SerializeField]
	private Text FishLength;
	[SerializeField]
	private Animator ButtonAnimator;
	/// <summary>
	/// Holds the model spawned by the latest SetFishResult; Key1 and Key2 destroy it.
	/// </summary>
	private GameObject Fish;
	private MenuFishCollect1 mMenuFishCollect;
	private GameObject MenuFish;
	private enum StarRarity
	{
		non,
		common,
		uncommon,
		Rare,
		veryRare,
	};

	public void SetMenuFishGameObject(GameObject temp, MenuFishCollect1 script)
	{
		MenuFish = temp;
		mMenuFishCollect = script;
	}
	public void SetFishResult(int FishNum)
	{
		Debug.Log ("SetFishResult: " + FishNum);
		// Entry 0 comes from the Shose data and every other entry from the fish list shifted down
		// by one, so FishNum 3 reads GetFishData(2).
		if (FishNum == 0) {
			FishName.text = ReadFishData.Instance.GetShoseData (FishNum).Name;
			Fish = ReadFishData.Instance.CreatShoseGameObject (FishNum);
			SetStar (ReadFishData.Instance.GetShoseData (FishNum).stars);

			FishWeight.text = ReadData.Instance.GetFishWeightRecord(ReadFishData.Instance.GetShoseData (FishNum).FishNo);
			FishLength.text = ReadData.Instance.GetFishLengthRecord(ReadFishData.Instance.GetShoseData (FishNum).FishNo);

		} else {
			FishName.text = ReadFishData.Instance.GetFishData (FishNum - 1).Name;
			Fish = ReadFishData.Instance.CreatFishGameObject (FishNum - 1);
			SetStar (ReadFishData.Instance.GetFishData (FishNum - 1).stars);
			
			FishWeight.text = ReadData.Instance.GetFishWeightRecord(ReadFishData.Instance.GetFishData (FishNum-1).FishNo);
			FishLength.text = ReadData.Instance.GetFishLengthRecord(ReadFishData.Instance.GetFishData (FishNum -1).FishNo);
		}
		Fish.transform.SetParent (FishPointObject.transform);
		// Resets the local transform so the model sits at the anchor's origin, aligned with it at
		// unit scale.
		Fish.transform.localPosition = new Vector3 (0, 0, 0);
		Fish.transform.localRotation = Quaternion.identity;
		Fish.transform.localScale = new Vector3 (1, 1, 1);
		this.gameObject.SetActive (true);
		ButtonAnimator.StopPlayback ();
		ButtonAnimator.Play ("Highlighted");
	}
	public void Key1()
	{
		ButtonAnimator.StopPlayback ();
		ButtonAnimator.Play ("Pressed");

		MenuFish.SetActive (true);
		mMenuFishCollect.SetPageInital ();
		this.gameObject.SetActive (false);
		Destroy (Fish);
	}
	public void Key2()
	{
		ButtonAnimator.StopPlayback ();
		ButtonAnimator.Play ("Pressed");
		MenuFish.SetActive (true);
		mMenuFishCollect.SetPageInital ();
		this.gameObject.SetActive (false);
		Destroy (Fish);
		
	}
	public void SetStar(int num)
	{
		for (int a = 0; a < StarObject.Length; a++) {
			StarObject [a].SetActive (false);
		}
		Debug.Log ("SetStar:  " + num);
		if (num != 0) {
		 	// Stars are one-based: num 0 leaves all hidden and num 3 lights StarObject[2], so num
		 	// must not exceed StarObject.Length.
		 	StarObject [num - 1].SetActive (true);
		}
	}
}
