/*
 * Bubble trigger worth bonus 1: any collider entering shows the UI bonus, marks the rod as
 * bubbled, hides the ripple and, when a result screen exists, adds bubble money 1.
 */
using UnityEngine;
public class BubblePoint : MonoBehaviour {
	[SerializeField]
	private GameObject RippleObject;
	public static BubblePoint Instance;

	void Awake(){
		Instance = this;
	}

	void OnTriggerEnter( Collider other )
	{


			// GameUIWord and FishRodManger instances are used without a null check, so both must
			// exist before a collider enters.
			GameUIWord.Instance.SetBonus(1,true);
			Debug.Log("!!!!!!!!!!!!!!!!   OnTriggerEnterOnTriggerEnterOnTriggerEnter"+this.gameObject.name+"  "+other.name);
		VRFishingGameKit.FishRod.FishRodManger.Instance.SetBubble(true);
			SetBubblePointVisible(false);

		if(GameFishResult.Instance!=null)
		{
			Debug.Log("!!!!!!!!!!!!!!!!   SetBubbleMoney");
			GameFishResult.Instance.SetBubbleMoney(1);
		}
	}
	public void SetBubblePointVisible(bool visible)
	{
		RippleObject.SetActive(visible);
	}
}
