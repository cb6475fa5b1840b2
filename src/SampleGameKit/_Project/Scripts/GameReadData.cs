/*
 * Plain data record holding one fish entry's game data fields.
 */
using UnityEngine;
public class GameReadData {
	public string FishNO;
	public int type;
	public int Fish;
	public string Fishname;
	public int checkPoint;
	public int Tier;
	public string rairty;
	public float encouterRate;
	public int star;
} 
