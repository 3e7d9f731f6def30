// Stand-in for Unity's Debug and Gizmos: messages go to Host.Log; drawing is a no-op (nothing is drawn).
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) { Host.Log(Text(message)); }
        public static void Log(object message, Object context) { Host.Log(Text(message)); }
        public static void LogWarning(object message) { Host.Log("Warning: " + Text(message)); }
        public static void LogWarning(object message, Object context) { Host.Log("Warning: " + Text(message)); }
        public static void LogError(object message) { Host.Log("Error: " + Text(message)); }
        public static void LogError(object message, Object context) { Host.Log("Error: " + Text(message)); }
        public static void LogFormat(string format, params object[] args) { Host.Log(string.Format(format, args)); }
        public static void LogException(Exception exception) { Host.ReportException(exception, "Debug.LogException"); }

        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }

        static string Text(object message) { return message == null ? "Null" : message.ToString(); }
    }

    public static class Gizmos
    {
        public static Color color { get; set; }
        public static void DrawWireSphere(Vector3 center, float radius) { }
        public static void DrawSphere(Vector3 center, float radius) { }
        public static void DrawLine(Vector3 from, Vector3 to) { }
    }
}
