/*
 * Shows two wave effects that hide themselves after a delay. SetWave1(true) shows Wave1 and the
 * ripple, and CastWaterWave hides both 0.5 s later; SetWave2Visible(true) hides Wave2 again after
 * 0.7 s. SetWave2 toggles Wave2 and the ripple with no timer.
 */
using UnityEngine;

public class WavePoint : MonoBehaviour {
	[SerializeField]
	private GameObject Wave1;
	[SerializeField]
	private GameObject Wave2;
	public static WavePoint Instance;

	void Awake(){
		Instance = this;
	}

	public void SetWave1(bool Visible)
	{
		Wave1.SetActive(Visible);
		RipplePosition.Instance.SetRippleVisible(Visible);
		if(Visible)
		{
			// Cancelling first restarts the 0.5 s countdown on each show instead of stacking
			// calls.
			CancelInvoke("CastWaterWave");
			Invoke("CastWaterWave",0.5f);
		}
	}
	public void SetWave2(bool Visible)
	{
		Wave2.SetActive(Visible);
		RipplePosition.Instance.SetRippleVisible(Visible);
	}
	public void SetWave2Visible(bool Visible)
	{
		Wave2.SetActive(Visible);
		if(Visible)
		{
			if(IsInvoking("CheckWaterReel"))
			{
				CancelInvoke("CheckWaterReel");
			}
			Invoke("CheckWaterReel",0.7F);
		}
	}
	//關閉WAVE
	private void CheckWaterReel()
	{
		SetWave2Visible(false);
	}
	//關閉WAVE
	private void CastWaterWave()
	{
		SetWave1(false);
		RipplePosition.Instance.SetRippleVisible(false);
	}
}
