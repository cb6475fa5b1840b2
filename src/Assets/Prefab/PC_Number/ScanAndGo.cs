/*
 * Shows this scan page only when the menu state is Search and hands the Simulation flag to the
 * menu on Start. Key1Scan starts a rod scan unless a rod is already enabled, and Update then moves
 * to the headset page once one is; SimulationScan moves there at once in simulation mode.
 */
using UnityEngine;

public class ScanAndGo : MonoBehaviour {
    [SerializeField]
    MenuManager mMenuManager = null;
    [SerializeField]
    bool Simulation = false;

    bool scanning;

    void Start () {
        mMenuManager.SetSimulation (Simulation);
        gameObject.SetActive (Global.MenuSence == (int) Global.MenuState.Search);
    }

    void Update () {
        if (scanning && BleShootingPlugin.GetIsEnabled ()) {
            GoHeadSet ();
        }
    }

    public void Key1Scan () {
        Debug.Log ("ScanAndGo Key1Scan");
        scanning = true;
        if (!BleShootingPlugin.GetIsEnabled ()) {
            PluginButton.Scan ();
        }
    }

    public void SimulationScan () {
        Debug.Log ("ScanAndGo SimulationScan");
        Global.Simulation = true;
        GoHeadSet ();
    }

    void GoHeadSet () {
        scanning = false;
        gameObject.SetActive (false);
        mMenuManager.HeadSetPageVisible (true);
        Global.MenuSence = (int) Global.MenuState.HeadSet;
    }
}
