// Stand-in for the VoxelBusters native plug-in: the demo scripts' base class, the notification
// flags, the inspector attribute they carry, and the Internal namespace a demo names. No native
// feature is reached.
using System;
using UnityEngine;

namespace VoxelBusters.NativePlugins
{
    [Flags]
    public enum NotificationType
    {
    }
}

namespace VoxelBusters.NativePlugins.Demo
{
    /// <summary>
    /// Base of the demo scripts: a feature that is switched off in this build does nothing.
    /// </summary>
    public class NPDisabledFeatureDemo : MonoBehaviour
    {
    }
}

namespace VoxelBusters.NativePlugins.Internal
{
    internal static class InternalNamespace
    {
    }
}

namespace VoxelBusters.Utility
{
    /// <summary>
    /// Shows an enum field as a mask in the inspector; here it only names the enum type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumMaskFieldAttribute : Attribute
    {
        public EnumMaskFieldAttribute(Type enumType)
        {
        }
    }
}
