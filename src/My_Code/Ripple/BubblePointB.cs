/*
 * Bubble trigger worth bonus 2: on any collider entry it shows bonus 2, marks the rod as bubbled,
 * hides the ripple and adds bubble money 2 if a result screen exists. GameUIWord and FishRodManger
 * must exist when it fires.
 */
using UnityEngine;

public class BubblePointB : MonoBehaviour {
	[SerializeField]
	private GameObject RippleObject;
	public static BubblePointB Instance;
	void Awake(){
		Instance = this;
	}
	
	void OnTriggerEnter( Collider other )
	{
		GameUIWord.Instance.SetBonus(2,true);
		Debug.Log("!!!!!!!!!!!!!!!!   OnTriggerEnterOnTriggerEnterOnTriggerEnter"+this.gameObject.name+"  "+this.name);
		VRFishingGameKit.FishRod.FishRodManger.Instance.SetBubble(true);
		SetBubblePointVisible(false);
		Debug.Log("!!!!!!!!!!!!!!!!   OnTriggerEnterOnTriggerEnterOnTriggerEnter");
		if(GameFishResult.Instance!=null)
		{
			GameFishResult.Instance.SetBubbleMoney(2);
		}
	}
	public void SetBubblePointVisible(bool visible)
	{
		RippleObject.SetActive(visible);
	}
}
