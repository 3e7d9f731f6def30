// Stand-in for Unity's rendering holders: Light, LightShadows, RenderSettings, QualitySettings,
// Renderer (MeshRenderer, TrailRenderer), Material, Texture and Texture2D.
// They keep the values the game sets; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum LightShadows
    {
        None = 0,
        Hard = 1
    }

    public class Light : Behaviour
    {
        public Color color = Color.white;
        public float intensity = 1f;
        public float shadowStrength = 1f;
        public LightShadows shadows = LightShadows.None;
    }

    public static class RenderSettings
    {
        public static Color ambientLight = new Color(0.2f, 0.2f, 0.2f, 1f);

        internal static void HostReset()
        {
            ambientLight = new Color(0.2f, 0.2f, 0.2f, 1f);
        }
    }

    public static class QualitySettings
    {
        static int level;

        public static int GetQualityLevel()
        {
            return level;
        }

        public static void SetQualityLevel(int index)
        {
            SetQualityLevel(index, true);
        }

        public static void SetQualityLevel(int index, bool applyExpensiveChanges)
        {
            level = index;
        }

        internal static void HostReset()
        {
            level = 0;
        }
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    /// <summary>
    /// Colours by shader property name; color is "_Color".
    /// </summary>
    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public Color color
        {
            get { return GetColor("_Color"); }
            set { SetColor("_Color", value); }
        }

        public Color GetColor(string name)
        {
            Color value;
            return colors.TryGetValue(name, out value) ? value : Color.white;
        }

        public void SetColor(string name, Color value)
        {
            colors[name] = value;
        }
    }

    /// <summary>
    /// isVisible (seen by a camera) is true while enabled.
    /// </summary>
    public class Renderer : Component
    {
        bool m_enabled = true;

        public bool enabled
        {
            get { return m_enabled; }
            set { m_enabled = value; }
        }

        public bool isVisible
        {
            get { return m_enabled; }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    /// <summary>
    /// time: how long the trail's points last (the game hides the trail with a negative time).
    /// </summary>
    public class TrailRenderer : Renderer
    {
        public float time = 5f;
    }
}
