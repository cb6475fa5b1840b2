/*
 * Holds rod mesh settings and a cantilever bend helper.
 */
using UnityEngine;

public class FishRodCantilever : MonoBehaviour {


	public Mesh RodMesh;
	public int RodCount;
	public float RodLength;
	public int SplitCount;
	public float Radius;
	public float CantileverDistance;
	private Vector3[] vertices;
	private Vector3[]  colors;
	private Vector3[] triangles;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	float GetCantileverW(float x,float L)
	{
		
		// Returns x²(3L−x)/(2L³), which is 0 at the base and 1 at x = L; for example, x = L/2
		// gives 0.3125.
		return (Mathf.Pow(x,2)*((3*L)-x)/(2*Mathf.Pow(L,3)));
	}
}
