/*
 * Switches between the main menu, the free-scene list and the checkpoint panel, and can load a
 * checkpoint scene. Awake shows the free-scene list when Global.checkPoint is non-zero; otherwise
 * it hides the whole canvas until GoOcean or ComeMainMenu turns it back on. Each FreeSence method
 * stores its own number in Global.gameSence before opening the checkpoint panel. CheckPointSence
 * reads that number: 2 loads Ocean scenes, 4 Horbor scenes, and 1 and 3 load none.
 */
using UnityEngine;
using Google.ProtocolBuffers;
using UnityEngine.SceneManagement;

public class VRMainMenu : MonoBehaviour {

[SerializeField] private GameObject MainMenuMain;
[SerializeField] private GameObject FreeSenceMain;
[SerializeField] private ScanAndGo mScanGo;
[SerializeField] private GameObject CheckPoint;

[SerializeField] private GameObject mcanvas;
void Awake(){
		Debug.Log("!!!!! "+gameObject.name);
        if(Global.checkPoint != 0)
        {
            FreeSenceMain.SetActive(true);
        }
        else
        {
            mcanvas.SetActive(false);
        }
	}
	void Start () {
    }

    public void GoOcean()
    {
        mcanvas.SetActive(true);
        FreeSenceMain.SetActive(true);
    }

    public void SenceVisible(bool visible){
		
	}

	public void CheckPointSence(int checkpoint){
	switch (Global.gameSence){
		case 1:
			break;
		case 2:
			switch (checkpoint){
			case 1:
				SceneManager.LoadScene("Scene_Ocean_C01");
				break;
			case 2:
				SceneManager.LoadScene("Scene_Ocean_C02");
				break;
			case 3:
				SceneManager.LoadScene("Scene_Ocean_C03");
				break;
			case 4:
				SceneManager.LoadScene("Scene_Ocean_C04");
				break;
			case 5:
				SceneManager.LoadScene("Scene_Ocean_C05");
				break;
			}
			break;
		case 3:
			break;
		case 4:
			switch (checkpoint){
			case 1:
				SceneManager.LoadScene("Scene_Horbor_C01");
				break;
			case 2:
				SceneManager.LoadScene("Scene_Horbor_C02");
				break;
			case 3:
				SceneManager.LoadScene("Scene_Horbor_C03");
				break;
			case 4:
				SceneManager.LoadScene("Scene_Horbor_C04");
				break;
			case 5:
				SceneManager.LoadScene("Scene_Horbor_C05");
				break;
			}
			break;
		}
        // Checkpoint 6 loads New Scene whatever gameSence holds; any checkpoint value is stored in
        // Global.checkPoint afterwards.
        if (checkpoint == 6)
        {
            SceneManager.LoadScene("New Scene");
        }
		Global.checkPoint = checkpoint;
	}

	public void ComeMainMenu(){
        mcanvas.SetActive(true);
        MainMenuMain.SetActive(true);
	}
	public void MainMenuToFreeSence(){
		MainMenuMain.SetActive(false);
		FreeSenceMain.SetActive(true);
	}

	/// <summary>
	/// Each of these four handlers differs only in the number written to gameSence: RIVER 1, OCEAN
	/// 2, LAKE 3, HORBOR 4.
	/// </summary>
	public void FreeSenceRIVER(){
		Global.gameSence = 1;
        this.CheckPoint.SetActive(true);
		FreeSenceMain.SetActive(false);
	}
	public void FreeSenceOCEAN(){
		Global.gameSence = 2;
        this.CheckPoint.SetActive(true);
		FreeSenceMain.SetActive(false);
	}
	public void FreeSenceLAKE(){
		Global.gameSence = 3;
        this.CheckPoint.SetActive(true);
		FreeSenceMain.SetActive(false);
	}
	public void FreeSenceHORBOR(){
		Global.gameSence = 4;
        this.CheckPoint.SetActive(true);
		FreeSenceMain.SetActive(false);
	}
}
