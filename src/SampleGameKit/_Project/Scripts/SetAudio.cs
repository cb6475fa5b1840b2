/*
 * Plays one looping clip on an AudioSource added to its own object; Set_Vol and Delete need Play
 * first, since the source is unset until then, and Delete also destroys the object.
 */
using UnityEngine;

public class SetAudio : MonoBehaviour
{
    AudioSource source;

    public void Play(AudioClip clip, float vol)
    {
        source = gameObject.AddComponent<AudioSource>();
        source.clip = clip;
        source.loop = true;
        source.volume = vol;
        source.Play();
    }

    public void Set_Vol(float vol)
    {
        source.volume = vol;
    }

    public void Delete()
    {
        source.Stop();
        Destroy(gameObject);
    }
}
