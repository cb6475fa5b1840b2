/*
 * Drives the rod from the Bluetooth device plugin. Start subscribes to the plugin's swing and
 * direction events before running the base Start, and OnDestroy removes those subscriptions. Each
 * frame the device tilt becomes a smoothed local rotation of BleObject. The two device buttons are
 * edge-detected so Key1 and Key2 fire once per press.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
namespace VRFishingGameKit
{
	public class BleDeviceControl:BleControllerBase
	{
		float PitchAngle;
		float RollAngle;
		float YawAngle;
		float AccX;
		float AccY;
		float AccZ;
		Quaternion NextRotation;
		Quaternion LastRotation;
		bool isKey1;
		bool isKey2;
		bool FishingStart;
		float temprollAngle;
		float tempX;
		float tempY;
		float SmoothSpeed = 15.0f;

		public override void Start ()
		{
			BleShootingPlugin.onXDegreeEvent += new BleShootingPlugin.EventType_void (FishingSwing);
			PluginButton.onDeviceRceiveDirecitonEvent += new  PluginButton.EventType_int (GetDirection);
			Debug.Log ("BleDeviceControl inital");
			base.Start ();
			FishingStart = false;
			isKey1 = false;
			isKey2 = false;

		}
		void OnDestroy ()
		{
			// Removing a new delegate for the same method on this instance removes the one added
			// in Start, because delegates compare by target and method.
			BleShootingPlugin.onXDegreeEvent -= new BleShootingPlugin.EventType_void (FishingSwing);
			PluginButton.onDeviceRceiveDirecitonEvent -= new  PluginButton.EventType_int (GetDirection);
		}
		static float fGravity = 256;
		public override void Update ()
		{
			// Tilt is applied only when BleObject is set; button polling runs every frame
			// regardless.
			if (BleObject != null)
			{
				DeviceControll ();
				base.Update ();

			}
			DeviceLineController ();
		}
		void DeviceControll ()
		{
			if (!Global.FishRodGsensorAction)
			{
				return;
			}
			if (BleShootingPlugin.GetIsEnabled ())
			{
				AccX = BleShootingPlugin.GetXDegree ();
				AccY = BleShootingPlugin.GetYDegree ();
				int angleZ = BleShootingPlugin.GetZDegree ();

				// Readings with X at or above 0 leave the rotation unchanged for this frame.
				if (AccX >= 0)
					return;
				AccZ = angleZ;
				// After these sign steps, Y is negated and Z ends non-negative. X ends positive
				// when Z >= 0 but keeps its negative sign when Z < 0.
				if (angleZ < 0) {
					AccZ = angleZ * (-1);
					AccX = AccX * (-1);
				}
				AccY = AccY * (-1);
				//Convert X axis acceleration
				if (angleZ < 0) {
					AccZ = angleZ * (-1);
					AccX = AccX * (-1);
				} else {
					AccX = AccX * (-1);
				}
				//Calculate Pich angle
				PitchAngle = -Mathf.Asin (AccX / fGravity) * Mathf.Rad2Deg;
				// Pitch comes from asin(X / fGravity) and roll from atan2(Y, Z). An X beyond
				// ±fGravity makes asin return NaN, which the branches below replace with tempX.
				RollAngle = Mathf.Atan2 (AccY, AccZ) * Mathf.Rad2Deg;
				if (FallowSmoothFish.Instance != null)
				{
					FallowSmoothFish.Instance.SetRotation (false);
				}
				// A positive pitch, which occurs only when Z < 0, is shifted by -160, the roll is
				// mirrored and the follower is flipped. Example: X -128 and Z -100 give a pitch of
				// +30, which becomes -130; at or below -120 it is then replaced by tempX, or by
				// -100 if tempX is above -90.
				if (PitchAngle > 0)
				{
					PitchAngle = PitchAngle - 160;
					RollAngle = RollAngle * (-1);

					if (FallowSmoothFish.Instance != null)
					{
						FallowSmoothFish.Instance.SetRotation (true);
					}
					if (PitchAngle <= -120) {

						if (tempX > -90) {
							PitchAngle = -100;


						} else {
							PitchAngle = tempX;
						}
					} 
					else {
						// tempX keeps the last accepted pitch as the fallback value.
						tempX = PitchAngle;
					}
				}
				else if (float.IsNaN (PitchAngle))
				{
					PitchAngle = tempX;

				}
				else 
				{
					tempX = PitchAngle;
				}


				NextRotation = Quaternion.Euler (PitchAngle, RollAngle, 0);

				// Each frame the rotation moves a fraction Time.deltaTime * 15 of the way to the
				// target, about a quarter at 60 fps.
				BleObject.transform.localRotation = Quaternion.Slerp (BleObject.transform.localRotation, NextRotation, Time.deltaTime * SmoothSpeed);
			}
		}
	   
		void FishingSwing(){
			base.FishSwing ();
		}
		void DeviceLineController ()
		{
			if (BleShootingPlugin.GetKey1ButtonEvent ())
			{
				// Key1 fires once per press; isKey1 clears only when the button reads as released.
				if (!isKey1)
				{
					isKey1 = true;
					base.Key1 ();
				}

			} 
			else 
			{
				isKey1 = false;
			}
			if (BleShootingPlugin.GetKey2ButtonEvent ())
			{
				// While Key2 is held, Key2Break is rescheduled every frame, so it runs 0.5 s after
				// the button was last seen held and also clears isKey2.
				CancelInvoke ("Key2Break");
				Invoke ("Key2Break", 0.5f);

				if (!isKey2)
				{
					isKey2 = true;
					base.Key2 ();
				}

			} 
			else 
			{
				isKey2 = false;
			}
		}
		public void GetDirection(int direction)
		{
			// Only direction codes 1 and 2 are forwarded; all others are ignored.
			if (direction == 1) 
			{
				base.FishFeelDirection (1);
			}
			else if (direction == 2)
			{
				base.FishFeelDirection (2);
			}
		}
		void DeviceBack ()
		{
			if (BleShootingPlugin.GetKey2ButtonEvent ())
			{
				SceneManager.LoadScene ("MonoHome");
			}
		}
		void Key2Break()
		{
			isKey2 = false;
		}
		void Key1Break()
		{
			isKey1 = false;
			Debug.Log ("Key1Break"+isKey1);
		}



	}

}
