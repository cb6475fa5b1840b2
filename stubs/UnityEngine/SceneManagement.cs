// Stand-in for the Unity engine: UnityEngine.SceneManagement - LoadScene at the end of the frame via EngineHost.
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>
        /// The mode is ignored and an unknown scene is skipped silently, unlike Unity, which
        /// honours Additive and logs an error.
        /// </summary>
        public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
        {
            if (EngineHost.Known(sceneName)) EngineHost.pendingScene = sceneName;
        }
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode = LoadSceneMode.Single)
        {
            LoadScene(EngineHost.SceneBuilders.Keys.ElementAtOrDefault(sceneBuildIndex) ?? sceneBuildIndex.ToString(), mode);
        }
        public static Scene GetActiveScene()
        {
            return new Scene { name = EngineHost.ActiveScene, buildIndex = EngineHost.SceneBuilders.Keys.ToList().IndexOf(EngineHost.ActiveScene) };
        }
    }
}
