/*
 * Places a bubble ripple and spins this object to a random Y angle. Start sets the ripple at the
 * casting position picked by Global.checkPoint, then shows it at a random angle.
 * SetBubbledisappear clears bubbleActive and schedules the next show, and while bubbleActive is
 * false SetBubbleVisible ignores every call.
 */
using UnityEngine;
public class BubbleManager : MonoBehaviour {

	/*泡泡水波*/
	[SerializeField]
	private GameObject Line1;
	[SerializeField]
	private GameObject Line2;
	[SerializeField]
	private GameObject Line3;

	/*水的SHADER大小*/

	[SerializeField]
	private GameObject Line1_1;
	[SerializeField]
	private GameObject Line2_1;
	[SerializeField]
	private GameObject Line3_1;

	[SerializeField]
	private GameObject BubbleRipple;
	private System.Random _rnd = new System.Random();
	[SerializeField]
	private int maxRotationY;
	[SerializeField]
	private int minRotationY;
	private int BubblePoint;
	public static BubbleManager Instance;
	private bool bubbleActive;
	private int minSec;
	private int maxSec;
	private Transform tempTransform;
	void Awake()
	{
		Instance=this;
	}
	void Start () {
	
		BubbleRipple.SetActive( false);
		// Zero for both inspector limits means unset, so the range comes from FallowFishing
		// instead.
		if(maxRotationY==0&&minRotationY==0)
		{
			maxRotationY=(int)FallowFishing.Instance.GetmaxRotationY();
			minRotationY=(int)FallowFishing.Instance.GetminRotationY();
		}
		int tempRandomPoint=_rnd.Next(1,6);
		Debug.Log(" FishBubblePoint: 機率："+tempRandomPoint);
		// Check points 1 to 5 map to casting positions 0 to 4, so checkPoint 3 uses position 2;
		// any other value uses position 0.
		switch(Global.checkPoint)
		{
		case 1:
			tempTransform=VRFishingGameKit.FishLine.FishLineManger.Instance.GetLineCastingPosition(0);
			break;
		case 2:
			tempTransform=VRFishingGameKit.FishLine.FishLineManger.Instance.GetLineCastingPosition(1);
			break;
		case 3:
			tempTransform=VRFishingGameKit.FishLine.FishLineManger.Instance.GetLineCastingPosition(2);
			break;
		case 4:
			tempTransform=VRFishingGameKit.FishLine.FishLineManger.Instance.GetLineCastingPosition(3);
			break;
		case 5:
			tempTransform=VRFishingGameKit.FishLine.FishLineManger.Instance.GetLineCastingPosition(4);
			break;
		default:
			tempTransform=VRFishingGameKit.FishLine.FishLineManger.Instance.GetLineCastingPosition(0);
			break;
		}

		BubbleRipple.transform.position=tempTransform.position;
		CheckInitalBubblePoint();
	}
	public void CheckInitalBubblePoint()
	{
		bubbleActive=true;
		// Next returns a value from minRotationY up to maxRotationY - 1, returns minRotationY when
		// both are equal, and throws ArgumentOutOfRangeException if min exceeds max.
		int tempRandomAngle=_rnd.Next(minRotationY,maxRotationY);

			Debug.Log(" !!!!!!!!!!!!!!!!!  FishBubblePoint:   Angle:"+tempRandomAngle+" Max:"+maxRotationY+"  Min:"+minRotationY);
			this.gameObject.transform.localRotation=Quaternion.Euler(0,tempRandomAngle,0);


		BubbleRipple.SetActive(true);

	}
	public void SetBubbledisappear()
	{
		bubbleActive=false;
		// minSec and maxSec are private and not assigned in this class, so both stay 0 and the
		// reshow is invoked with a 0 second delay.
		int tempRandomSec=_rnd.Next(minSec,maxSec);
		Invoke("CheckInitalBubblePoint",tempRandomSec);
	}
	public void SetBubbleParents(Transform father)
	{
	// Copies only the world position; no parent is set.
	gameObject.transform.position=father.position;
	}
	public void SetBubbleVisible(bool Visible)
	{

		if(!bubbleActive)
		{
			return;
		}
		if(Visible)
		{
			CheckInitalBubblePoint();
		}
		
		BubbleRipple.SetActive(Visible);
	}
	void OnDisable()
	{
	}
	void OnEnable()
	{
	}
}
