// Stand-in for Unity's UnityEngine.SceneManagement: load a scene by build index (the host
// builds it), the active scene, and the sceneLoaded event.
using System;

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// Only Single exists here; Unity's LoadSceneMode also has Additive.
    /// </summary>
    public enum LoadSceneMode { Single = 0 }

    public struct Scene
    {
        readonly int m_buildIndex;

        internal Scene(int buildIndex) { m_buildIndex = buildIndex; }

        public int buildIndex { get { return m_buildIndex; } }
    }

    public static class SceneManager
    {
        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static void LoadScene(int sceneBuildIndex) { Host.LoadScene(sceneBuildIndex); }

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
