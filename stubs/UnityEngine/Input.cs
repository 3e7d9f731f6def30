// Stand-in for Unity's Input and KeyCode: keys and axes the host sets (the player's keys and the
// on-screen joysticks); GetKeyDown/GetKeyUp are true during the first frame after the change.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        Backspace = 8,
        Tab = 9,
        Return = 13,
        Escape = 27,
        Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
        RightShift = 303, LeftShift = 304, RightControl = 305, LeftControl = 306, RightAlt = 307, LeftAlt = 308,
        Mouse0 = 323, Mouse1 = 324
    }

    public static class Input
    {
        sealed class KeyState
        {
            public bool held;
            public int downFrame = -1;
            public int upFrame = -1;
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
            else s.upFrame = Time.frameCount + 1;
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

        public static bool GetKeyUp(KeyCode key)
        {
            KeyState s;
            return keys.TryGetValue(key, out s) && !s.held && s.upFrame == Time.frameCount;
        }

        public static float GetAxis(string axisName)
        {
            float v;
            return axes.TryGetValue(axisName, out v) ? v : 0f;
        }

        public static float GetAxisRaw(string axisName)
        {
            float v = GetAxis(axisName);
            return v > 0f ? 1f : v < 0f ? -1f : 0f;
        }

        internal static void HostClear()
        {
            keys.Clear();
            axes.Clear();
        }
    }
}
