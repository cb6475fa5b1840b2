// Stand-in for the Unity engine: AudioSource and AudioClip - no sound, only the state the host prints.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        /// <summary>
        /// Stays at 1 second unless the file is a WAV, unlike Unity, which gives the clip's real
        /// length.
        /// </summary>
        public float length { get; } = 1;
        internal AudioClip(string file)
        {
            var b = File.ReadAllBytes(file);
            if (b.Length > 44 && b[0] == 'R' && b[8] == 'W')
            {
                int rate = System.BitConverter.ToInt32(b, 28);
                if (rate > 0) length = (b.Length - 44) / (float)rate;
            }
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop, playOnAwake = true;
        public float volume = 1;
        bool playing, paused;
        float start;
        List<(float end, string name)> shots = new List<(float, string)>();
        float Now { get { return Time.unscaledTime; } }
        public bool isPlaying
        {
            get
            {
                shots.RemoveAll(t => t.end <= Now);
                if (playing && !paused && !loop && (clip == null || Now - start >= clip.length)) playing = false;
                return playing && !paused || shots.Count > 0;
            }
        }
        public void Play() { if (clip != null) { playing = true; paused = false; start = Now; } }
        /// <summary>
        /// volumeScale is ignored here, while Unity scales the shot's volume by it.
        /// </summary>
        public void PlayOneShot(AudioClip c, float volumeScale = 1) { if (c != null) shots.Add((Now + c.length, c.name)); }
        public IEnumerable<string> OneShots { get { shots.RemoveAll(t => t.end <= Now); return shots.ConvertAll(t => t.name); } }
        public void Stop() { playing = paused = false; shots.Clear(); }
        public void Pause() { paused = true; }
        internal override void Woken() { if (playOnAwake) Play(); }
    }
}
