// Stand-in for the Unity engine: Debug, Application, SystemInfo, Physics, Camera, colliders, Mesh.
using System;
using System.Linq;

namespace UnityEngine
{
    public static class Debug
    {
        /// <summary>
        /// Each message goes to standard error on one line, with line breaks shown as " | ", unlike
        /// Unity, which writes to its console and log.
        /// </summary>
        static void W(string s) { Console.Error.WriteLine((s ?? "Null").Replace("\r", "").Replace("\n", " | ")); }
        public static void Log(object message) { W(message?.ToString()); }
        public static void LogWarning(object message) { W("Warning: " + message); }
        public static void LogError(object message) { W("Error: " + message); }
        public static void LogException(Exception exception) { W("Exception: " + exception); }
    }

    public static class Application
    {
        public static int targetFrameRate = -1;
        /// <summary>
        /// Sends OnApplicationQuit and logs, but never ends the process, unlike a Unity player,
        /// which exits.
        /// </summary>
        public static void Quit()
        {
            foreach (var b in EngineHost.Behaviours()) EngineHost.Send(b, "OnApplicationQuit");
            Debug.Log("Application.Quit");
        }
    }

    public static class SystemInfo
    {
        public static string operatingSystem { get { return System.Runtime.InteropServices.RuntimeInformation.OSDescription; } }
        public static string deviceModel { get { return "PC"; } }
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
    }

    public class Camera : Behaviour
    {
        public static Camera[] allCameras { get { return EngineHost.Live<Camera>().Where(c => c.isActiveAndEnabled).ToArray(); } }
    }

    public class Collider : Behaviour
    {
        public bool isTrigger;
        internal virtual float Radius { get { return 0.5f * Max(transform.lossyScale); } }
        internal static float Max(Vector3 s) { return Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z))); }
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
        internal override float Radius { get { return radius * Max(transform.lossyScale); } }
    }

    public class Mesh : Object { }
}
