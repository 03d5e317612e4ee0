// Stand-in for the Unity engine: scene loading, where the host builds each scene's objects.
namespace UnityEngine.Events
{
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public enum LoadSceneMode { Single, Additive }

    public static class SceneManager
    {
        /// <summary>Raised when a load has taken effect; the host builds the new scene's objects here.</summary>
        public static event Events.UnityAction<Scene, LoadSceneMode> sceneLoaded;

        /// <summary>Takes effect at the next frame: the scene's objects are destroyed and the active scene is renamed.</summary>
        public static void LoadScene(string sceneName) { Engine.pendingScene = sceneName; }

        public static Scene GetActiveScene() { return new Scene { name = Engine.activeScene }; }

        internal static void Loaded() { sceneLoaded?.Invoke(GetActiveScene(), LoadSceneMode.Single); }

        internal static void Clear() { sceneLoaded = null; }
    }
}
