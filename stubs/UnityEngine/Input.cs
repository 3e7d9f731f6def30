// Stand-in for Unity's Input and KeyCode: keys and axes the host sets (the player's keys and the
// on-screen joysticks); GetKeyDown is true during the first frame after the press.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        LeftShift = 304, LeftAlt = 308
    }

    public static class Input
    {
        sealed class KeyState
        {
            public bool held;
            public int downFrame = -1;
        }

        static readonly Dictionary<KeyCode, KeyState> keys = new Dictionary<KeyCode, KeyState>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        /// <summary>Host: press (down = true) or release a key; seen from the next frame.</summary>
        public static void SetKey(KeyCode key, bool down)
        {
            KeyState s;
            if (!keys.TryGetValue(key, out s)) keys[key] = s = new KeyState();
            if (s.held == down) return;
            s.held = down;
            if (down) s.downFrame = Time.frameCount + 1;
        }

        /// <summary>Host: set an axis (the joysticks feed Horizontal and Vertical), -1..1.</summary>
        public static void SetAxis(string axisName, float value) { axes[axisName] = Mathf.Clamp(value, -1f, 1f); }

        public static bool GetKey(KeyCode key)
        {
            KeyState s;
            return keys.TryGetValue(key, out s) && s.held;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            KeyState s;
            return keys.TryGetValue(key, out s) && s.held && s.downFrame == Time.frameCount;
        }

        public static float GetAxis(string axisName)
        {
            float v;
            return axes.TryGetValue(axisName, out v) ? v : 0f;
        }

        internal static void HostClear()
        {
            keys.Clear();
            axes.Clear();
        }
    }
}
