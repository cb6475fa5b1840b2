/*
 * Keeps a ripple object turned the same way as an origin object every frame while it is shown.
 * SetRippleVisible toggles both the ripple and that copying, and SearchLocation records the last
 * water-tagged object whose name contains "Tile".
 */
using UnityEngine;

public class RipplePosition : MonoBehaviour {

    [SerializeField]
    GameObject Orign;

    [SerializeField]
    GameObject Ripple;

    public static RipplePosition Instance;

    bool Active;

    GameObject water;

    void Awake()
    {
        Instance = this;
    }

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        if (Active)
        {
            Ripple.transform.rotation = Orign.transform.rotation;
        }
	}


    public void SearchLocation()
    {
        GameObject[] TempObject = GameObject.FindGameObjectsWithTag("Water");
        foreach (GameObject temp in TempObject)
        {
            if (temp.name.Contains("Tile"))
            {
                water = temp;
            }
        }
    }

    public void SetRippleVisible(bool visible)
    {
        Active = visible;
        Ripple.SetActive(visible);
    }
}
