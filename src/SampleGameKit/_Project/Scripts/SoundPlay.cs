/*
 * Singleton that adds two AudioSources on Awake: one for one-shots at Global.WorldVoiceVol, one
 * looping. Clips are loaded from Resources by name on every call, and CreateLoopAudio instead
 * gives each loop its own object so several can play and stop separately.
 */
using UnityEngine;

public class SoundPlay : MonoSingletonExtend<SoundPlay>
{
    AudioSource mainSound;
    AudioSource mainSoundLoop;

    protected override void Awake()
    {
        base.Awake();
        mainSound = gameObject.AddComponent<AudioSource>();
        mainSoundLoop = gameObject.AddComponent<AudioSource>();
        mainSoundLoop.loop = true;
    }

    public void PlayMainSound(string name)
    {
        // The volume is read on each call, so a change to WorldVoiceVol applies from the next
        // sound on.
        mainSound.PlayOneShot(Resources.Load<AudioClip>(name), Global.WorldVoiceVol);
    }

    public void PlayMainSoundLoop(string name)
    {
        // Replaces the loop's clip and plays it from the start.
        mainSoundLoop.clip = Resources.Load<AudioClip>(name);
        mainSoundLoop.Play();
    }

    public void MainSoundLoopVol(float vol)
    {
        mainSoundLoop.volume = vol;
    }

    public void StopSoundLoop()
    {
        mainSoundLoop.Stop();
    }

    public void SoundLoopPause()
    {
        mainSoundLoop.Pause();
    }

    public void BKSoundStop()
    {
        mainSound.Stop();
    }

    public SetAudio CreateLoopAudio(string name, float vol)
    {
        SetAudio audio = new GameObject(name).AddComponent<SetAudio>();
        audio.Play(Resources.Load<AudioClip>(name), vol);
        return audio;
    }
}
