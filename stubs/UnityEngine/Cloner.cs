// Stand-in for Unity's Object.Instantiate: clones a whole hierarchy (objects, transforms, components)
// and points references inside it at the clones. As Unity copies serialized state, a script's public
// and [SerializeField] fields are copied (lists, arrays and [Serializable] classes deep), while its
// other private fields keep the values its constructor gives; engine parts copy all their fields but
// [NonSerialized] ones. References to things outside the hierarchy (prefabs, assets) stay as they are.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    internal static class Cloner
    {
        internal static int cloning;

        sealed class RefComparer : IEqualityComparer<object>
        {
            public new bool Equals(object a, object b) { return ReferenceEquals(a, b); }
            public int GetHashCode(object o) { return RuntimeHelpers.GetHashCode(o); }
        }

        static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();
        static readonly Assembly engine = typeof(Object).Assembly;

        internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
        {
            if (ReferenceEquals(original, null) || original.hostDestroyed)
                throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject ?? (original is Component ? ((Component)original).gameObject : null);
            if (srcGo == null) return original.HostShallowCopy();

            Dictionary<object, object> map = new Dictionary<object, object>(new RefComparer());
            List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
            GameObject root;
            cloning++;
            try
            {
                root = CloneObject(srcGo, map, pairs);
                foreach (KeyValuePair<Component, Component> p in pairs) CopyFields(p.Key, p.Value, map);
            }
            finally { cloning--; }

            root.name = srcGo.name + "(Clone)";
            Transform rt = root.transform;
            rt.localPosition = srcGo.transform.position;
            rt.localRotation = srcGo.transform.rotation;
            rt.localScale = srcGo.transform.localScale;
            if (position != null) rt.position = position.Value;
            if (rotation != null) rt.rotation = rotation.Value;

            if (cloning == 0 && !Host.Building)
            {
                foreach (GameObject go in Host.Tree(root)) go.hostBuilding = false;
                Host.RefreshActivation(root);
            }
            return (Object)map[original];
        }

        static GameObject CloneObject(GameObject src, Dictionary<object, object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            GameObject go = new GameObject(src.name);
            go.tag = src.tag;
            go.layer = src.layer;
            go.hostActiveSelf = src.hostActiveSelf;
            map[src] = go;
            map[src.transform] = go.transform;
            go.transform.localPosition = src.transform.localPosition;
            go.transform.localRotation = src.transform.localRotation;
            go.transform.localScale = src.transform.localScale;
            foreach (Component c in src.hostComponents)
            {
                if (c is Transform || c.hostDestroyed) continue;
                Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.hostGameObject = go;
                go.hostComponents.Add(copy);
                Host.ComponentAdded(copy);
                map[c] = copy;
                pairs.Add(new KeyValuePair<Component, Component>(c, copy));
            }
            foreach (Transform child in src.transform.hostChildren)
            {
                GameObject childCopy = CloneObject(child.gameObject, map, pairs);
                childCopy.transform.hostParent = go.transform;
                go.transform.hostChildren.Add(childCopy.transform);
            }
            return go;
        }

        static bool IsCore(Type t)
        {
            return t == typeof(MonoBehaviour) || t == typeof(Behaviour) || t == typeof(Component) || t == typeof(Object) || t == typeof(object);
        }

        static void CopyFields(Component src, Component dst, Dictionary<object, object> map)
        {
            Behaviour sb = src as Behaviour;
            if (sb != null) ((Behaviour)dst).hostEnabled = sb.hostEnabled;
            foreach (FieldInfo f in FieldsToCopy(src.GetType()))
                f.SetValue(dst, CloneValue(f.GetValue(src), map));
        }

        static FieldInfo[] FieldsToCopy(Type type)
        {
            FieldInfo[] found;
            if (fieldCache.TryGetValue(type, out found)) return found;
            List<FieldInfo> list = new List<FieldInfo>();
            for (Type t = type; t != null && !IsCore(t); t = t.BaseType)
            {
                bool engineType = t.Assembly == engine;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsDefined(typeof(NonSerializedAttribute), false) || f.IsLiteral) continue;
                    if (engineType) { list.Add(f); continue; }
                    if (f.IsInitOnly) continue;
                    if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                    if (!Serializable(f.FieldType)) continue;
                    list.Add(f);
                }
            }
            found = list.ToArray();
            fieldCache[type] = found;
            return found;
        }

        // The field types Unity keeps in a script's saved state.
        static bool Serializable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal)) return true;
            if (typeof(Object).IsAssignableFrom(t)) return true;
            if (typeof(Delegate).IsAssignableFrom(t) || t.IsInterface || t.IsPointer) return false;
            if (t.IsArray) return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
            if (t.IsGenericType) return false;
            if (t.Assembly == engine) return true;
            return t.IsDefined(typeof(SerializableAttribute), false) && !t.IsAbstract;
        }

        static object CloneValue(object v, Dictionary<object, object> map)
        {
            if (v == null) return null;
            Type t = v.GetType();
            if (t.IsPrimitive || t.IsEnum || v is string || v is decimal) return v;
            Object o = v as Object;
            if (!ReferenceEquals(o, null))
            {
                object mapped;
                return map.TryGetValue(o, out mapped) ? mapped : v;
            }
            if (v is Delegate || v is Type || v is MemberInfo) return v;
            if (t.IsValueType) return CloneStruct(v, t, map);

            object done;
            if (map.TryGetValue(v, out done)) return done;

            Array arr = v as Array;
            if (arr != null)
            {
                Array copy = (Array)arr.Clone();
                map[v] = copy;
                if (arr.Rank == 1 && !IsPlain(t.GetElementType()))
                    for (int i = 0; i < arr.Length; i++) copy.SetValue(CloneValue(arr.GetValue(i), map), i);
                return copy;
            }
            if (t.IsGenericType)
            {
                Type def = t.GetGenericTypeDefinition();
                if (def == typeof(List<>))
                {
                    IList copy = (IList)Activator.CreateInstance(t);
                    map[v] = copy;
                    foreach (object item in (IList)v) copy.Add(CloneValue(item, map));
                    return copy;
                }
                if (def == typeof(Dictionary<,>))
                {
                    IDictionary copy = (IDictionary)Activator.CreateInstance(t);
                    map[v] = copy;
                    foreach (DictionaryEntry e in (IDictionary)v) copy[CloneValue(e.Key, map)] = CloneValue(e.Value, map);
                    return copy;
                }
            }
            if (t.Assembly == typeof(object).Assembly || (t.Namespace != null && t.Namespace.StartsWith("System"))) return v;
            if (t.Assembly != engine && !t.IsDefined(typeof(SerializableAttribute), false)) return v;

            object obj = RuntimeHelpers.GetUninitializedObject(t);
            map[v] = obj;
            for (Type bt = t; bt != null && bt != typeof(object); bt = bt.BaseType)
                foreach (FieldInfo f in bt.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    f.SetValue(obj, CloneValue(f.GetValue(v), map));
            return obj;
        }

        static readonly Dictionary<Type, bool> plainCache = new Dictionary<Type, bool>();

        // Values that hold no references: copied as they are.
        static bool IsPlain(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal)) return true;
            if (!t.IsValueType) return false;
            bool plain;
            if (plainCache.TryGetValue(t, out plain)) return plain;
            plainCache[t] = true;
            plain = true;
            foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                if (!IsPlain(f.FieldType)) plain = false;
            plainCache[t] = plain;
            return plain;
        }

        static object CloneStruct(object v, Type t, Dictionary<object, object> map)
        {
            if (IsPlain(t)) return v;
            object copy = v; // boxed copy
            foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                f.SetValue(copy, CloneValue(f.GetValue(v), map));
            return copy;
        }
    }
}
