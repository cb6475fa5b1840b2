/*
 * Plain data record describing one mission's fish targets, counts and rates.
 */
using UnityEngine;

public class GameMission
{
    public int Type;
    public int BubblePoint;
    public int theSameTier;
    public float rateCount;
    public int FishNum;
    public string mission;
    public int[] FishIndex;
    public int[] FishNo;
}
