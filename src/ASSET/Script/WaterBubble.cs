using UnityEngine;
public class BubbkePoint : MonoBehaviour {
	[SerializeField]
	private GameObject RippleObject;
	public static BubbkePoint Instance;

	void Awake(){
		Instance = this;
	}

	void OnTriggerEnter( Collider other )
	{


			GameUIWord.Instance.SetBonus(1,true);
			Debug.Log("!!!!!!!!!!!!!!!!   OnTriggerEnterOnTriggerEnterOnTriggerEnter"+this.gameObject.name+"  "+other.name);
		VRFishingGameKit.FishRod.FishRodManger.Instance.SetBubble(true);
			SetBubbkePointVisible(false);

		if(GameFishResult.Instance!=null)
		{
			Debug.Log("!!!!!!!!!!!!!!!!   SetBubbleMoney");
			GameFishResult.Instance.SetBubbleMoney(1);
		}
	}
	public void SetBubbkePointVisible(bool visible)
	{
		RippleObject.SetActive(visible);
	}
}
