/*
 * Watches the Bluetooth shooting-controller link every frame. While the link is down, it pauses
 * the game, shows a disconnect page and rescans every 10 seconds until the link returns, then
 * unpauses and hides the page. Other scripts reach it through the static Instance set in Awake.
 * SetDisconnectPage hides or restores the fish result, tutorial and settings objects in step with
 * the page.
 */
using UnityEngine;

public class ConnctLoding : MonoBehaviour {
    [SerializeField] private GameObject LodingPage;
    [SerializeField] private GameObject DisConnectPage;
    public static ConnctLoding Instance;
    [SerializeField] private bool LockConnect = false;
    [SerializeField] private GameObject DisConnectPageWord;
    [SerializeField] private GameObject DisConnectPageBluetooth;

    /// <summary>
    /// Set when the disconnect path starts, so the recovery branch only runs after an actual
    /// disconnect rather than on every frame the link is up.
    /// </summary>
    private bool connect = false;

    private void Awake()
    {
        Instance = this;
    }

    // Update is called once per frame
    void Update () {
        CheckDisConnect();
    }

    public void SetLockConnect(bool visible) {
        LockConnect = visible;
    }

    public void CheckDisConnect() {
        if (Global.Simulation || LockConnect) {
            return;
        }
        if (LodingPage != null)
        {
            if (LodingPage.activeSelf)
            {
                return;
            }
        }
		// The IsInvoking check keeps this branch from running again every frame while a rescan is
		// already scheduled.
		if (!BleShootingPlugin.GetIsEnabled() && !IsInvoking("StartScanScan")) {
            Global.Pause=true; 
            SetDisconnectPage(true);
			PluginButton.Scan();
			Invoke("StartScanScan",10);  
            connect = true;
		}
		else if(connect && BleShootingPlugin.GetIsEnabled())
		{
            Global.Pause = false;
            CancelInvoke("StartScanScan");
			Time.timeScale=1.0F;
			SetDisconnectPage(false);
            connect = false;
		}
	
	}

	public void StartScanScan(){
		if (!BleShootingPlugin.GetIsEnabled ()) {
			PluginButton.Scan ();
			Invoke ("StartScanScan", 10);  
            connect = true;
        }
        
       
	}

	public void SetLoadingPage(bool visible){
		LodingPage.SetActive (visible);
	}

	public void SetDisconnectPage(bool visible){
		DisConnectPage.SetActive (visible);
        if (GameFishResult.Instance != null)
        {
            GameFishResult.Instance.SetFishVisible(!visible);
        }

            if (Quittutorial.Instance != null)
        {
            Quittutorial.Instance.SetPauseOrReconnect(!visible);
        }
        if (GameSettingManager.Instance != null)
        {
            GameSettingManager.Instance.CheckReconnect(!visible);
        }
    }
}
