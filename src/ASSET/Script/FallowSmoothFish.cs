/*
 * Turns a fish's spine bone to follow the rod each frame. Once SetFishRod, SetFishTarget and
 * SetFishbone have been called, LateUpdate clamps the rod's forward direction and measures it
 * against a fixed axis. It then adds an offset from PointMove's local x when PointMove is set, and
 * eases the bone's local X rotation toward the result. SetFishTarget reads the rod, so SetFishRod
 * must come first, and LateUpdate uses all three every frame.
 */
using UnityEngine;

public class FallowSmoothFish : MonoBehaviour {
	private GameObject FishRod;
	private GameObject FishTarget=null;
	
	private GameObject Fishbone;
	private GameObject PointMove;
	private GameObject Line;
	private  Vector3 InitalVec;
	private Vector3 Angle;
	private Vector3 position;
	private GameObject BleController;
	public static FallowSmoothFish Instance;
	private bool rotation;
	void Awake () {
		Instance=this;
		if(VRFishingGameKit.FishRod.FishRodManger.Instance!=null)
		{
			BleController=VRFishingGameKit.FishRod.FishRodManger.Instance.BleController;
		}
		rotation=false;
	}
	void Start()
	{
	}
	void Update()
	{
	}
	//更新時會動
	void LateUpdate () {
		// Resetting the world rotation makes FishTarget.forward the world +Z axis, so the angle
		// below is taken against a fixed direction.
		FishTarget.transform.rotation=Quaternion.Euler(0,0,0);
		float tempX=0;
		float tempZ=0;
		if(FishRod.transform.forward.x>=-0.7f)
		{
			tempX=FishRod.transform.forward.x;
		}else{
			tempX=-0.7f;
		}
		// Forward x is kept at or above -0.7 and z within -0.6 to 0.4; a forward of (0.2, 0, 0.98)
		// becomes (0.2, 0, 0.4).
		if(FishRod.transform.forward.z<0.0f)
		{
			if(FishRod.transform.forward.z>=-0.6f)
			{
				tempZ=FishRod.transform.forward.z;
			}else{
				tempZ=-0.6f;
			}
		}else{
			if(FishRod.transform.forward.z<=0.4f)
			{
				tempZ=FishRod.transform.forward.z;
			}else{
				tempZ=0.4f;
			}
		}
		Vector3 fishRod=new Vector3(tempX,FishRod.transform.forward.y,tempZ);
		float targetAngle=Vector3.Angle(FishTarget.transform.forward,fishRod);
		float otherAngle=0.0f;
		if(PointMove!=null)
		{
			Vector3 move=new Vector3(PointMove.transform.localPosition.x,fishRod.y,0);
			otherAngle=Vector3.Angle(move,fishRod);
			if(PointMove.transform.localPosition.x>0)
			{
				otherAngle*=-1;
			}
			otherAngle*=0.15f;
		}
		// Example: an 80 degree angle from +Z gives (90 - 80) * 2.2 = 22 degrees, and a rod at 90
		// degrees gives 0.
		targetAngle=(90-targetAngle)*2.2f;
		targetAngle+=otherAngle;
		if(TessionUI.Instance!=null)
		{
			if(TessionUI.Instance.GetTessionValue()>0.8f)
			{
				// Above 0.8 tension the angle moves 7 degrees toward zero; an angle of exactly 0
				// becomes 7.
				if(targetAngle>0)
				{
					targetAngle-=7f;
				}else{
					targetAngle+=7;
				}
			}
		}
		// At 60 frames per second the Slerp covers a quarter of the gap each frame; at 15 or fewer
		// frames per second it reaches the target at once.
		Fishbone.transform.localRotation= Quaternion.Slerp(Fishbone.transform.localRotation,Quaternion.Euler(targetAngle,0,0), Time.deltaTime*15);
	
	}
	public void initalDirection()
	{

		InitalVec=FishTarget.transform.position-FishRod.transform.position;

	}
	public void SetRotation(bool visible)
	{
		rotation=visible;

	}
	public void SetFishRod(GameObject temp)
	{
		FishRod=temp;
	}

	public void SetFishRodRotation()
	{
		FishRod.transform.localRotation=Quaternion.Euler(0,0,0);
	}
	public void SetPointMove(GameObject temp)
	{
		PointMove=temp;
	}

	/// <summary>
	/// 設定面的位置
	/// </summary>
	/// <param name="temp">Temp.</param>
	public void SetFishTarget(GameObject temp)
	{
		FishTarget=temp;


		// Keeps the rod's pitch but forces its world yaw to 274 and its roll to 0.
		float tempX=FishRod.transform.rotation.eulerAngles.x;
		FishRod.transform.rotation= Quaternion.Euler(tempX,274,0);
		
	}
	/// <summary>
	/// 設定骨頭
	/// </summary>
	/// <param name="temp">Temp.</param>
	public void SetFishbone(GameObject temp)
	{

		Fishbone =temp;

	}
	/// <summary>
	/// 脊椎指向釣魚線
	/// </summary>
	/// <param name="temp">Temp.</param>
	public void SetLineUpLine(GameObject temp , Vector3 angle)
	{
		position=temp.transform.localPosition;
		Line=temp;
		Angle=angle;
	
	}
	private float GetAngle(Vector2 a, Vector2 b)
	{
		if (a.x == b.x && a.y >= b.y) return 0.0F;
		b -= a;
		float tempAngle=Mathf.Acos(-b.y / b.magnitude) * Mathf.Rad2Deg;
		return b.x < a.x ? -tempAngle : tempAngle;
	}



}
