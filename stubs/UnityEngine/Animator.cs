// Stand-in for the Unity engine: Animator (state name, time in state, animation events), Animation (legacy).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public float speed = 1;
        float t;
        List<(string s, float at, string f)> events = new List<(string, float, string)>();
        public string CurrentState { get; private set; }
        public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity)
        {
            CurrentState = stateName;
            t = float.IsInfinity(normalizedTime) ? 0 : normalizedTime;
        }
        public void StopPlayback() { }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(CurrentState, t); }
        public void AddEvent(string stateName, float atSeconds, string functionName) { events.Add((stateName, atSeconds, functionName)); }
        internal void Advance(float dt)
        {
            if (CurrentState == null) return;
            float t0 = t;
            t += dt * speed;
            foreach (var e in events.ToArray())
                if (e.s == CurrentState && t0 <= e.at && t > e.at) go.SendMessage(e.f, null, SendMessageOptions.DontRequireReceiver);
        }
    }

    public struct AnimatorStateInfo
    {
        string name;
        public float normalizedTime { get; }
        /// <summary>
        /// Always 1 here, unlike Unity, where it is the state's length in seconds, so
        /// normalizedTime here amounts to seconds since Play, scaled by speed.
        /// </summary>
        public float length { get { return 1; } }
        internal AnimatorStateInfo(string n, float t) { name = n; normalizedTime = t; }
        public bool IsName(string n) { return name != null && (n == name || n == "Base Layer." + name); }
    }

    public class Animation : Behaviour { }
}
