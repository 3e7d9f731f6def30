// Stand-in for Unity's UnityEngine.SceneManagement: load a scene by build index or name (the host
// builds it), the active scene, and the sceneLoaded event.
using System;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene
    {
        readonly int m_buildIndex;
        readonly string m_name;

        internal Scene(int buildIndex, string name) { m_buildIndex = buildIndex; m_name = name; }

        public int buildIndex { get { return m_buildIndex; } }
        public string name { get { return m_name ?? ""; } }
        public bool isLoaded { get { return m_buildIndex >= 0; } }
        public bool IsValid() { return m_buildIndex >= 0; }
    }

    public static class SceneManager
    {
        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static void LoadScene(int sceneBuildIndex) { Host.LoadScene(sceneBuildIndex); }

        public static void LoadScene(string sceneName)
        {
            int index = Host.SceneIndex(sceneName);
            if (index < 0)
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            Host.LoadScene(index);
        }

        public static Scene GetActiveScene() { return Host.activeScene; }

        internal static void RaiseSceneLoaded(Scene scene)
        {
            Action<Scene, LoadSceneMode> handlers = sceneLoaded;
            if (handlers == null) return;
            foreach (Action<Scene, LoadSceneMode> h in handlers.GetInvocationList())
            {
                try { h(scene, LoadSceneMode.Single); }
                catch (Exception e) { Host.ReportException(e, "sceneLoaded handler " + h.Method.Name); }
            }
        }

        internal static void HostClear() { sceneLoaded = null; }
    }
}
