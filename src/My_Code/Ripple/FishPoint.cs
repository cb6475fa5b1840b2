/*
 * Manages the jumping fish shown at FishPointPosition. CreatFish spawns a jump prefab from
 * ReadFishData, a fish for type 1 and a shoe otherwise, and resets it under the anchor.
 * FishJumpPlay schedules at most one pending FishJumpDirection call, which plays a left or right
 * jump. FishJumpResult cancels that call and plays the Result animation.
 */
using UnityEngine;

public class FishPoint : MonoBehaviour {
	[SerializeField]
	private Animator FishJumpAnimator;
	[SerializeField]
	private GameObject FishPointPosition;
	[SerializeField]
	private GameObject LineTemp;
	private GameObject Fish;
	public static FishPoint Instance;
	private int FishJumpIndex;
	private int[] FishJump=new int[6]{5,3,7,2,8,4};
	void Awake(){
		Instance=this;
	}
	/// <summary>
	/// 設定魚顯示
	/// </summary>
	/// <param name="visible">If set to <c>true</c> visible.</param>
	public void SetFishVisible(bool visible)
	{
		if(Fish!=null)
		{
			Fish.SetActive(visible);
		}
	}

	public void SetisShose(bool visible)
	{
	}
	/// <summary>
	/// 創建魚
	/// </summary>
	public void CreatFish(int num,int type)
	{
		if(type==1)
		{
			Fish=ReadFishData.Instance.CreatGameFishGameObject(num);
		}else{
			
			Fish=ReadFishData.Instance.CreatGameShooseGameObject(num);


		}
		// SetParent keeps the world placement, so the local position, rotation and scale are reset
		// right after to sit the object at the anchor.
		Fish.transform.SetParent(FishPointPosition.transform);
		Fish.transform.localPosition=new Vector3(0,0,0);
		Fish.transform.localRotation=Quaternion.identity;
		Fish.transform.localScale=new Vector3(1,1,1);
	}
	/// <summary>
	/// 刪除魚
	/// </summary>
	public void DestroyFish()
	{
		if(Fish!=null)
		{
			Debug.Log("Fish: "+Fish.name);
			CancelFishJumpInvoke();
			Destroy(Fish);
		}
		
	}
	public bool GetIsJumpInvoke()
	{
		if(IsInvoking("FishJumpDirection"))
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// 魚跳動
	/// </summary>
	public void FishJumpPlay(float length)
	{
		if( ReadData.Instance.GetDataFishType()==0)
		{
			return;
		}
		float tempSpeedPoint=SplineWalker.Instance.GetProgressNotDirection();
	
		// Returning while a jump is pending keeps one scheduled call however often this is called.
		if(IsInvoking("FishJumpDirection"))
		{
			return;
		}
	
		
		// Jumps are only scheduled while spline progress is above 0.2 and below 0.49, or above
		// 0.61 and below 0.9; a progress of 0.55 schedules nothing.
		if(tempSpeedPoint<=0.61f&&tempSpeedPoint>=0.49f)
		{
			return;
		}
		if(tempSpeedPoint>=0.9f)
		{
			return;
		}
		if(tempSpeedPoint<=0.2f)
		{
			return;
		}
		FishPointAnimator.Instance.FishResize(length);
		// Delays cycle through 5, 3, 7, 2, 8 and 4 seconds; after the sixth delay the index wraps
		// to 0 on the next call.
		if(FishJumpIndex>=FishJump.Length)
		{
			FishJumpIndex=0;
		}
		Invoke("FishJumpDirection",FishJump[FishJumpIndex]);
		FishJumpIndex++;
	}
	public void CancelFishJumpInvoke()
	{
		CancelInvoke("FishJumpDirection");
	}
	/// <summary>
	/// 魚跳的方向
	/// </summary>
	public void FishJumpDirection()
	{

		if(Fish==null)
		{
			return;
		}

		if( ReadData.Instance.GetDataFishType()==0)
		{
			return;
		}
		int direction=SplineWalker.Instance.FishJumpDirectionValue();
	
		// Direction 1 plays the right jump, 0 the left, and any other value plays nothing; a jump
		// already in that state is not restarted.
		if(direction==1)
		{
			if( !FishJumpAnimator.GetCurrentAnimatorStateInfo(0).IsName("Fish Jump Right"))
			{
				FishJumpAnimator.speed=1.4f;
				FishJumpAnimator.Play("Fish Jump Right");
			}

		}else if(direction==0)
		{
			if( !FishJumpAnimator.GetCurrentAnimatorStateInfo(0).IsName("Fish Jump Left"))
			{
				FishJumpAnimator.speed=1.4f;
				FishJumpAnimator.Play("Fish Jump Left");
			}
		}
	}
	/// <summary>
	/// /魚收起
	/// </summary>
	public void FishJumpResult()
	{
		
		Debug.Log("FishResult!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!   "+FishJumpAnimator.speed);
		CancelFishJumpInvoke();
		FishPointAnimator.Instance.FishResizeValue(1);
		GameObject tempFishObject=FishPointAnimator.Instance.GetFishObject();
		// Any fish object larger than unit scale on x is set back to 1 on all axes.
		if(tempFishObject.transform.localScale.x>1f)
		{
			tempFishObject.transform.localScale=new Vector3(1,1,1);
		}
		FishJumpAnimator.speed=0.87f;
		FishJumpAnimator.Play("Result");
		
	}
}
