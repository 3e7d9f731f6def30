// Stand-in for Unity's Debug and Gizmos: messages go to Host.Log; drawing is a no-op (nothing is drawn).
namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) { Host.Log(Text(message)); }
        public static void LogWarning(object message) { Host.Log("Warning: " + Text(message)); }
        public static void LogError(object message) { Host.Log("Error: " + Text(message)); }

        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }

        static string Text(object message) { return message == null ? "Null" : message.ToString(); }
    }

    public static class Gizmos
    {
        public static Color color { get; set; }
        public static void DrawWireSphere(Vector3 center, float radius) { }
    }
}
