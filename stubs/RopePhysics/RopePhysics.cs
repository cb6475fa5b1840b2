// Stand-in for the rope-physics asset (RopePhysics): the rope's settings as state, and a real ballistic curve for the cast.
using System.Collections.Generic;
using UnityEngine;

namespace RopePhysics
{
    public class RopePhysicsBehaviour : MonoBehaviour
    {
        public static RopePhysicsBehaviour Instance;
        public float Damping;
        public int Iterations;
        public bool Rotation;
        public bool Elasticity;

        void Awake() { Instance = this; }
        public void SetDamping(float value) { Damping = value; }
        public void SetIterations(int value) { Iterations = value; }
        public void SetIRotation(bool value) { Rotation = value; }
        public void SetRopeElasticity(bool value) { Elasticity = value; }
    }

    public class PointMass : MonoBehaviour
    {
        public bool Kinematic;
    }

    public class LineLengthModifier : MonoBehaviour
    {
    }

    public class GravitationalCurve
    {
        Vector3 start, velocity, gravity;
        float duration;

        public GravitationalCurve(Vector3 from, Vector3 to, float duration, Vector3 gravity)
        {
            start = from;
            this.duration = duration;
            this.gravity = gravity;
            velocity = (to - from - 0.5f * duration * duration * gravity) / duration;
        }

        public Vector3 Evaluate(float t)
        {
            return start + velocity * t + 0.5f * t * t * gravity;
        }

        public IEnumerable<Vector3> Go()
        {
            for (float t = 0; t < duration; t += Time.deltaTime)
                yield return Evaluate(t);
            yield return Evaluate(duration);
        }
    }
}
