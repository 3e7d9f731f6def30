// Stand-in for Unity's LayerMask: a bit mask of layers; layer names come from the table the host
// fills (Host.SetLayer), with Unity's built-in ones.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct LayerMask
    {
        static readonly Dictionary<int, string> names = new Dictionary<int, string>
        {
            { 0, "Default" }, { 1, "TransparentFX" }, { 2, "Ignore Raycast" }, { 4, "Water" }, { 5, "UI" }
        };

        int m_Mask;

        public static implicit operator int(LayerMask mask) { return mask.m_Mask; }
        public static implicit operator LayerMask(int intVal) { LayerMask m; m.m_Mask = intVal; return m; }

        internal static void SetName(int layer, string name)
        {
            foreach (KeyValuePair<int, string> p in new List<KeyValuePair<int, string>>(names))
                if (p.Value == name) names.Remove(p.Key);
            names[layer] = name;
        }

        public static int NameToLayer(string layerName)
        {
            foreach (KeyValuePair<int, string> p in names)
                if (p.Value == layerName) return p.Key;
            return -1;
        }
    }
}
