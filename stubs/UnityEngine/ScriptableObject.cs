// Stand-in for Unity's ScriptableObject: a data asset (not in any scene); CreateInstance makes one
// and calls its Awake and OnEnable, if it has them.
using System;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }

        public static ScriptableObject CreateInstance(Type type)
        {
            ScriptableObject so = (ScriptableObject)Activator.CreateInstance(type, true);
            so.name = "";
            Callbacks cb = Callbacks.For(type);
            if (cb.awake != null) Host.Invoke(so, cb.awake, null);
            if (cb.onEnable != null) Host.Invoke(so, cb.onEnable, null);
            return so;
        }
    }
}
