// Stand-in for Unity's Time: game time moved by the host's fixed frames (not wall-clock).
namespace UnityEngine
{
    public static class Time
    {
        internal static double timeD;
        internal static double unscaledTimeD;
        internal static double fixedTimeD;
        internal static double levelLoadTime;
        internal static bool inFixedStep;
        static float m_timeScale = 1f;

        public static float time { get { return (float)(inFixedStep ? fixedTimeD : timeD); } }
        public static float deltaTime { get; internal set; }
        public static float fixedTime { get { return (float)fixedTimeD; } }
        /// <summary>
        /// Read-only here and taken from the host's frame time; in Unity fixedDeltaTime can also be
        /// set.
        /// </summary>
        public static float fixedDeltaTime { get { return Host.FrameTime; } }
        public static float unscaledDeltaTime { get; internal set; }
        public static float timeSinceLevelLoad { get { return (float)(timeD - levelLoadTime); } }
        public static int frameCount { get; internal set; }

        public static float timeScale
        {
            get { return m_timeScale; }
            set { m_timeScale = value < 0f ? 0f : value; }
        }

        internal static void HostClear()
        {
            timeD = 0;
            unscaledTimeD = 0;
            fixedTimeD = 0;
            levelLoadTime = 0;
            inFixedStep = false;
            m_timeScale = 1f;
            deltaTime = 0f;
            unscaledDeltaTime = 0f;
            frameCount = 0;
        }
    }
}
