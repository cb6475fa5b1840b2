/*
 * Starts the looping background sound for the current scene. In Awake, nonzero inspector values
 * for Sence and checkPoint overwrite Global.gameSence and Global.checkPoint, and a scene value
 * also loads that scene's data through ReadData. Start then picks one loop clip by
 * Global.gameSence at the BKVoiceVol volume.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BKSoundManager : MonoBehaviour
{
    SetAudio[] bkSound;

    [SerializeField]
    int Sence;

    [SerializeField]
    int checkPoint;

    public static BKSoundManager Instance;


    void Awake()
    {
        // A value of 0 keeps whatever scene and checkpoint Global already holds.
        if (Sence != 0)
        {
            Global.gameSence = Sence;
            ReadData.Instance.SetGameData(Global.gameSence);
        }
        if (checkPoint != 0)
        {
            Global.checkPoint = checkPoint;
        }
        Instance = this;
    }

    void Start()
    {
        SenceBKSound();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void SenceBKSound()
    {
        // A scene value with no case leaves bkSound null and plays no background loop.
        switch (Global.gameSence)
        {
            case (int)GameSence.Harbor:
                bkSound = new SetAudio[1];
                bkSound[0] = SoundPlay.Instance.CreateLoopAudio("SceneBS/Harbor_ship",Global.BKVoiceVol);
                break;

            case (int)GameSence.Lake:
                bkSound = new SetAudio[1];
                bkSound[0] = SoundPlay.Instance.CreateLoopAudio("SceneBS/Lake_Birds", Global.BKVoiceVol);
                break;

            case (int)GameSence.River:
                bkSound = new SetAudio[1];
                bkSound[0] = SoundPlay.Instance.CreateLoopAudio("SceneBS/River_ Birds", Global.BKVoiceVol);
                break;

            case (int)GameSence.Ocean:
                bkSound = new SetAudio[1];
                bkSound[0] = SoundPlay.Instance.CreateLoopAudio("SceneBS/Ocean_Gulls", Global.BKVoiceVol);
                break;
        }
    }


}
