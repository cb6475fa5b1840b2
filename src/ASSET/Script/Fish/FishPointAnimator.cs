/*
 * Controls one fish model's size and its line anchor point. Awake hands LinePoint to
 * FallowSmoothFish as its target, so that instance and its rod must already be set. FishResize
 * picks a scale from a number in the object's name, and FishResizeValue sets any uniform scale.
 */
using UnityEngine;

public class FishPointAnimator : MonoBehaviour {
	//使用動畫的物件
	[SerializeField]
	private Animator FishAnimator;
	//影射的瞄點
	[SerializeField]
	private GameObject LinePoint;
	[SerializeField]
	private GameObject FishObject;
	[SerializeField]
	private GameObject Fish;
	public static FishPointAnimator Instance;
	private int name;
	private int[] Case2=new int[10]{1,4,5,9,13,17,19,21,25,28};
	private int[] Case3=new int[4]{2,10,12,20};
	private int[] Case4=new int[5]{3,11,18,26,27};
	private int[] CaseNot=new int[8]{6,7,14,15,16,22,23,24};
	private int[] CaseBig=new int[7]{8,24,29,30,31,32,33};
	void Awake()
	{
		Instance = this;
		FallowSmoothFish.Instance.SetFishTarget(LinePoint);
	}
	public Transform GetLinePointTransform()
	{
		return LinePoint.transform;
	}
	public void FishVisible(bool visible)
	{
		FishObject.SetActive(visible);
	}
	public GameObject GetFishObject()
	{
		return FishObject;
	}
	/// <summary>
	/// 調整魚大小
	/// </summary>
	/// <param name="length">Length.</param>
	public void FishResize(float length)
	{
		
		Debug.Log(" FishResize");
		// Only lengths under 70 resize; other lengths, and any name containing Shoes, keep the
		// current scale.
		if(length<70)
		{
			string tempName=gameObject.name;
			if(tempName.Contains("Shoes"))
			{
				return;
			}else{
				// The number is the three characters after the fourth: a name such as Fish012
				// gives 12, which is in Case3, so the body scales to 3 and LinePoint to 0.34.
				// Names shorter than seven characters throw, non-digit text throws
				// FormatException, and numbers in none of the three arrays change nothing.
				tempName=tempName.Substring(4);
				tempName=tempName.Substring(0,3);
				name=int.Parse(tempName);
				for(int i=0;i<Case2.Length;i++)
				{
					Debug.Log(" name: "+name+" case "+Case2[i]);
					if(name==Case2[i])
					{
						gameObject.transform.localScale=new Vector3(2f,2f,2f);
						LinePoint.transform.localScale = new Vector3 (0.5f, 0.5f, 0.5f);
					return;
					}
				}
				for(int i=0;i<Case3.Length;i++)
				{
					if(name==Case3[i])
					{
						gameObject.transform.localScale=new Vector3(3f,3f,3f);
						LinePoint.transform.localScale = new Vector3 (0.34f, 0.34f, 0.34f);
					return;
					}
				}
				for(int i=0;i<Case4.Length;i++)
				{
					if(name==Case4[i])
					{
						gameObject.transform.localScale=new Vector3(4f,4f,4f);
						LinePoint.transform.localScale = new Vector3 (0.25f, 0.25f, 0.25f);
					return;
					}
				}
				
			}


		}
			
	}
	//百分比
	public void FishResizeValue(float Value)
	{
		Debug.Log(" FishResize");
	
			gameObject.transform.localScale=new Vector3(Value,Value,Value);
			LinePoint.transform.localScale = new Vector3 (1, 1, 1);
		
	}
}
