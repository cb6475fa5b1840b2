/*
 * Empty behaviour whose Start and Update do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuFishCollect : MonoBehaviour {

	private void Start()
	{

	}

	private void Update()
	{

	}
}
