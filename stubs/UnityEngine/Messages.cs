// Stand-in for Unity's script messaging: the message methods of a script (Awake, Update,
// OnTriggerEnter, ...) and SendMessage targets are found by name, at any visibility, and cached per type.
// A numeric argument is converted to the receiver's parameter type (a float sent to an int parameter
// is cut to its whole part, as a cast does).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal sealed class Callbacks
    {
        internal MethodInfo awake, onEnable, start, update, fixedUpdate, lateUpdate, onDisable, onDestroy;

        internal static readonly Func<Callbacks, MethodInfo> Awake = cb => cb.awake;
        internal static readonly Func<Callbacks, MethodInfo> OnEnable = cb => cb.onEnable;
        internal static readonly Func<Callbacks, MethodInfo> OnDisable = cb => cb.onDisable;
        internal static readonly Func<Callbacks, MethodInfo> OnDestroy = cb => cb.onDestroy;

        static readonly Dictionary<Type, Callbacks> cache = new Dictionary<Type, Callbacks>();

        internal static Callbacks For(Type t)
        {
            Callbacks cb;
            if (cache.TryGetValue(t, out cb)) return cb;
            cb = new Callbacks();
            cb.awake = Messages.FindNoArgs(t, "Awake");
            cb.onEnable = Messages.FindNoArgs(t, "OnEnable");
            cb.start = Messages.FindNoArgs(t, "Start");
            cb.update = Messages.FindNoArgs(t, "Update");
            cb.fixedUpdate = Messages.FindNoArgs(t, "FixedUpdate");
            cb.lateUpdate = Messages.FindNoArgs(t, "LateUpdate");
            cb.onDisable = Messages.FindNoArgs(t, "OnDisable");
            cb.onDestroy = Messages.FindNoArgs(t, "OnDestroy");
            cache[t] = cb;
            return cb;
        }
    }

    internal static class Messages
    {
        static readonly Dictionary<(Type, string), MethodInfo[]> cache = new Dictionary<(Type, string), MethodInfo[]>();

        static bool IsCore(Type t)
        {
            return t == typeof(MonoBehaviour) || t == typeof(Behaviour) || t == typeof(Component) || t == typeof(Object) || t == typeof(object);
        }

        /// <summary>The instance methods of that name a script type has (its own and its bases'),
        /// most derived first, overridden ones left out.</summary>
        internal static MethodInfo[] Find(Type type, string name)
        {
            MethodInfo[] found;
            var key = (type, name);
            if (cache.TryGetValue(key, out found)) return found;
            List<MethodInfo> list = new List<MethodInfo>();
            for (Type t = type; t != null && !IsCore(t); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition) continue;
                    if (list.Exists(o => SameParameters(o, m))) continue;
                    list.Add(m);
                }
            }
            found = list.ToArray();
            cache[key] = found;
            return found;
        }

        static bool SameParameters(MethodInfo a, MethodInfo b)
        {
            ParameterInfo[] pa = a.GetParameters(), pb = b.GetParameters();
            if (pa.Length != pb.Length) return false;
            for (int i = 0; i < pa.Length; i++)
                if (pa[i].ParameterType != pb[i].ParameterType) return false;
            return true;
        }

        internal static MethodInfo FindNoArgs(Type type, string name)
        {
            foreach (MethodInfo m in Find(type, name))
                if (m.GetParameters().Length == 0) return m;
            return null;
        }

        /// <summary>SendMessage to one object: every script on it with a method of that name is
        /// called (disabled scripts too; nothing on an inactive object). True if any answered.</summary>
        internal static bool Send(GameObject go, string name, object arg, bool hasArg)
        {
            if (go == null || !go.activeInHierarchy || go.hostPrefab) return false;
            bool answered = false;
            Host.EnterCall();
            try
            {
                foreach (Component c in go.hostComponents.ToArray())
                {
                    if (c.hostDestroyed || !(c is MonoBehaviour)) continue;
                    if (CallOne(c, name, arg, hasArg)) answered = true;
                }
            }
            finally { Host.LeaveCall(); }
            return answered;
        }

        // Picks the method that takes the argument (as is, or converted), else one that takes none.
        internal static bool CallOne(object target, string name, object arg, bool hasArg)
        {
            MethodInfo[] methods = Find(target.GetType(), name);
            if (methods.Length == 0) return false;
            MethodInfo best = null;
            object[] args = null;
            if (hasArg)
            {
                foreach (MethodInfo m in methods)
                {
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length == 1 && ps[0].ParameterType.IsInstanceOfType(arg)) { best = m; args = new[] { arg }; break; }
                }
                if (best == null)
                {
                    foreach (MethodInfo m in methods)
                    {
                        ParameterInfo[] ps = m.GetParameters();
                        object converted;
                        if (ps.Length == 1 && TryConvert(arg, ps[0].ParameterType, out converted)) { best = m; args = new[] { converted }; break; }
                    }
                }
            }
            else
            {
                foreach (MethodInfo m in methods)
                {
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length == 1 && ps[0].IsOptional) { best = m; args = new[] { ps[0].DefaultValue }; break; }
                }
            }
            if (best == null)
            {
                foreach (MethodInfo m in methods)
                    if (m.GetParameters().Length == 0) { best = m; args = null; break; }
            }
            if (best == null)
            {
                MethodInfo m = methods[0];
                Debug.LogError("Failed to call function " + name + " of class " + target.GetType().Name +
                    (hasArg ? " with an argument of type " + arg.GetType().Name : ". Calling function " + name + " with no parameters but the function requires " + m.GetParameters().Length + "."));
                return true;
            }
            Host.Invoke(target, best, args);
            return true;
        }

        static bool IsNumeric(Type t)
        {
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.SByte: case TypeCode.Byte: case TypeCode.Int16: case TypeCode.UInt16:
                case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
                case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
                    return !t.IsEnum;
            }
            return false;
        }

        static bool TryConvert(object arg, Type to, out object converted)
        {
            converted = null;
            if (arg == null) return !to.IsValueType;
            Type from = arg.GetType();
            if (IsNumeric(from) && IsNumeric(to))
            {
                double d = Convert.ToDouble(arg);
                TypeCode tc = Type.GetTypeCode(to);
                if (tc != TypeCode.Single && tc != TypeCode.Double && tc != TypeCode.Decimal) d = Math.Truncate(d);
                converted = Convert.ChangeType(d, to);
                return true;
            }
            if (to.IsEnum && IsNumeric(from)) { converted = Enum.ToObject(to, Convert.ToInt64(arg)); return true; }
            if (to == typeof(string)) { converted = arg.ToString(); return true; }
            return false;
        }

        internal static void NoReceiver(GameObject go, string name)
        {
            Debug.LogError("SendMessage " + name + " has no receiver! (object '" + (go == null ? "null" : go.name) + "')");
        }

        /// <summary>StartCoroutine by name: calls the method and returns the enumerator it makes.</summary>
        internal static IEnumerator CallForEnumerator(MonoBehaviour mb, string name, object arg)
        {
            foreach (MethodInfo m in Find(mb.GetType(), name))
            {
                if (!typeof(IEnumerator).IsAssignableFrom(m.ReturnType)) continue;
                int n = m.GetParameters().Length;
                if (n == 0) return Host.Invoke(mb, m, null) as IEnumerator;
                if (n == 1 && arg != null)
                {
                    object converted;
                    if (m.GetParameters()[0].ParameterType.IsInstanceOfType(arg)) converted = arg;
                    else if (!TryConvert(arg, m.GetParameters()[0].ParameterType, out converted)) continue;
                    return Host.Invoke(mb, m, new[] { converted }) as IEnumerator;
                }
            }
            Debug.LogError("Coroutine '" + name + "' couldn't be started!");
            return null;
        }
    }
}
