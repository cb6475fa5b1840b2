/*
 * Drives the rod from the keyboard. Return casts in the Wait state, and F and G send directions 1
 * and 2. The arrow keys tilt BleObject when the g-sensor option is off, and S and D press Key1 and
 * Key2.
 */
using UnityEngine;
namespace VRFishingGameKit
{
    public class BlePCControl : BleControllerBase  {
		public override void Start ()
		{
			base.Start ();

		}
		public override void Update ()
		{
			DeviceControll ();
			DeviceLineController ();
			base.Update ();
		}
		void DeviceControll ()
		{
			// A cast here plays the swing and hides the hint when the key is released, but it
			// records no swing strength and leaves the state unchanged.
			if (Input.GetKeyUp (KeyCode.Return)) {

				if (mFishRodManger != null) 
				{
					if (mFishRodManger.GameSenceState == (int)GameFishState.Wait) {
						Swing ();
						if (GameUIWord.Instance != null) 
						{
							GameUIWord.Instance.SetTipWord (false, (int)tipWord.CastWay);
						}
					}
				}
			}
			else if (Input.GetKey (KeyCode.F))
			{
				mFishRodManger.GameDeviceDirection (1);
			}else if(Input.GetKey (KeyCode.G)){
				mFishRodManger.GameDeviceDirection (2);
			}
		}
		void DeviceLineController ()
		{

			if (!Global.FishRodGsensorAction) {
				// Up and down rotate at 90 degrees per second about the local axis. Right eases
				// toward Euler(20, 60, 0) at a rate of 0.5 * deltaTime, and left does nothing.
				if (Input.GetKey ("down")) {
			
					BleObject.transform.Rotate  (Vector3.right, 90 * Time.deltaTime);
				} else if (Input.GetKey ("up")) {
					BleObject.transform.Rotate (Vector3.left, 90 * Time.deltaTime);
				} else if (Input.GetKey ("right")) {
					Quaternion TargetRotation = Quaternion.Euler (20, 60, 0);
					BleObject.transform.localRotation = Quaternion.Slerp (BleObject.transform.localRotation, TargetRotation, Time.deltaTime * 0.5f);
				} else if (Input.GetKey ("left")) {
				}
			}
			// There is no press detection: Key1 or Key2 runs on every frame the key is held, and S
			// wins when both keys are held.
			if (Input.GetKey (KeyCode.S)) {

				base.Key1 ();


			} 
			else if (Input.GetKey (KeyCode.D)) 
			{

				base.Key2 ();
			} 

		}
    }

}
