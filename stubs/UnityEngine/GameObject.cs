// Stand-in for Unity's GameObject: name, tag, layer, active state, a Transform and a list of
// components; finding by name and tag, messages (SendMessage, BroadcastMessage).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> hostComponents = new List<Component>();
        internal bool hostActiveSelf = true;
        internal bool hostPrefab;        // outside every scene: never woken, never found
        internal bool hostBuilding;      // made while a scene is being built: woken when the build ends
        internal bool hostAwakeState;    // Awake/OnEnable done for the current activation
        internal bool hostDontDestroy;
        internal bool hostDestroyQueued;
        Transform m_transform;

        /// <summary>
        /// Any string is taken as a tag here, and finding by a tag that is not defined gives null
        /// or an empty array, unlike Unity, which throws when an undefined tag is set or searched
        /// for.
        /// </summary>
        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            m_transform = new Transform();
            m_transform.hostGameObject = this;
            hostComponents.Add(m_transform);
            Host.Register(this);
        }

        public Transform transform { get { return m_transform; } }
        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return hostActiveSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = m_transform; t != null; t = t.parent)
                    if (!t.gameObject.hostActiveSelf) return false;
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (hostDestroyed || hostActiveSelf == value) return;
            hostActiveSelf = value;
            Host.RefreshActivation(this);
        }

        public bool CompareTag(string tag) { return this.tag == tag; }

        // ---- components ----

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            // Only the first type named in each RequireComponent is added here, while Unity also
            // adds the second and third types that the attribute can name.
            foreach (object a in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                Type need = ((RequireComponent)a).m_Type0;
                if (need != null && GetComponent(need) == null && !need.IsAbstract) AddComponent(need);
            }
            Component c = (Component)Activator.CreateInstance(type, true);
            c.hostGameObject = this;
            hostComponents.Add(c);
            Host.ComponentAdded(c);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (Component c in hostComponents)
                if (!c.hostDestroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }

        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return null;
            Component c = GetComponent(type);
            if (c != null) return c;
            foreach (Transform child in m_transform.hostChildren)
            {
                c = child.gameObject.GetComponentInChildren(type, includeInactive);
                if (c != null) return c;
            }
            return null;
        }

        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> list = new List<T>();
            CollectInChildren(typeof(T), includeInactive, list);
            return list.ToArray();
        }

        void CollectInChildren<T>(Type type, bool includeInactive, List<T> list)
        {
            if (!includeInactive && !activeInHierarchy) return;
            foreach (Component c in hostComponents)
                if (!c.hostDestroyed && type.IsInstanceOfType(c)) list.Add((T)(object)c);
            foreach (Transform child in m_transform.hostChildren.ToArray())
                child.gameObject.CollectInChildren(type, includeInactive, list);
        }

        public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }

        public Component GetComponentInParent(Type type)
        {
            for (Transform t = m_transform; t != null; t = t.parent)
            {
                if (!t.gameObject.activeInHierarchy) continue;
                Component c = t.gameObject.GetComponent(type);
                if (c != null) return c;
            }
            return null;
        }

        // ---- messages ----

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool answered = Messages.Send(this, methodName, value, value != null);
            if (!answered && options == SendMessageOptions.RequireReceiver)
                Messages.NoReceiver(this, methodName);
        }

        public void BroadcastMessage(string methodName, object parameter) { BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver); }

        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            bool answered = Broadcast(methodName, parameter);
            if (!answered && options == SendMessageOptions.RequireReceiver)
                Messages.NoReceiver(this, methodName);
        }

        bool Broadcast(string methodName, object parameter)
        {
            if (!activeInHierarchy) return false;
            bool answered = Messages.Send(this, methodName, parameter, parameter != null);
            foreach (Transform child in m_transform.hostChildren.ToArray())
                answered |= child.gameObject.Broadcast(methodName, parameter);
            return answered;
        }

        // ---- finding ----

        public static GameObject Find(string name)
        {
            // The leading slash is dropped, so the first part of the path may match any object,
            // not only a root object as in Unity, where a leading slash requires the first part to
            // have no parent.
            string path = name.TrimStart('/');
            int slash = path.IndexOf('/');
            string first = slash < 0 ? path : path.Substring(0, slash);
            foreach (GameObject go in Host.LiveObjects())
            {
                if (go.name != first || !go.activeInHierarchy) continue;
                if (slash < 0) return go;
                Transform t = go.transform.Find(path.Substring(slash + 1));
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }

        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject go in Host.LiveObjects())
                if (go.tag == tag && go.activeInHierarchy) return go;
            return null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> list = new List<GameObject>();
            foreach (GameObject go in Host.LiveObjects())
                if (go.tag == tag && go.activeInHierarchy) list.Add(go);
            return list.ToArray();
        }
    }
}
