// Stand-in for Unity's Component and Behaviour: a part of a GameObject, with shortcuts to its
// object (transform, tag, GetComponent..., SendMessage...) and, for Behaviours, enabled with OnEnable/OnDisable.
using System;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject hostGameObject;
        internal bool hostAwoken;        // Awake has run
        internal bool hostEnabledState;  // OnEnable has run and OnDisable has not run since
        internal bool hostStarted;       // Start has run

        public GameObject gameObject { get { return hostGameObject; } }
        public Transform transform { get { return hostGameObject == null ? null : hostGameObject.transform; } }

        public override string name
        {
            get { return hostGameObject == null ? base.name : hostGameObject.name; }
            set { if (hostGameObject != null) hostGameObject.name = value; else base.name = value; }
        }

        public string tag
        {
            get { return hostGameObject.tag; }
            set { hostGameObject.tag = value; }
        }

        public bool CompareTag(string tag) { return hostGameObject.tag == tag; }

        /// <summary>Called by the host every frame while the component's object is active (and, for a
        /// Behaviour, while it is enabled): engine parts that keep state over time override it.</summary>
        protected internal virtual void HostUpdate(float deltaTime) { }

        public T GetComponent<T>() { return hostGameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return hostGameObject.GetComponent(type); }
        public Component GetComponent(string type) { return hostGameObject.GetComponent(type); }
        public T[] GetComponents<T>() { return hostGameObject.GetComponents<T>(); }
        public Component[] GetComponents(Type type) { return hostGameObject.GetComponents(type); }
        public T GetComponentInChildren<T>() { return hostGameObject.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return hostGameObject.GetComponentInChildren<T>(includeInactive); }
        public Component GetComponentInChildren(Type type) { return hostGameObject.GetComponentInChildren(type); }
        public T[] GetComponentsInChildren<T>() { return hostGameObject.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return hostGameObject.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return hostGameObject.GetComponentInParent<T>(); }
        public Component GetComponentInParent(Type type) { return hostGameObject.GetComponentInParent(type); }
        public T[] GetComponentsInParent<T>(bool includeInactive = false) { return hostGameObject.GetComponentsInParent<T>(includeInactive); }

        public void SendMessage(string methodName) { hostGameObject.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { hostGameObject.SendMessage(methodName, value); }
        public void SendMessage(string methodName, SendMessageOptions options) { hostGameObject.SendMessage(methodName, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { hostGameObject.SendMessage(methodName, value, options); }
        public void BroadcastMessage(string methodName) { hostGameObject.BroadcastMessage(methodName); }
        public void BroadcastMessage(string methodName, object parameter) { hostGameObject.BroadcastMessage(methodName, parameter); }
        public void BroadcastMessage(string methodName, SendMessageOptions options) { hostGameObject.BroadcastMessage(methodName, options); }
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) { hostGameObject.BroadcastMessage(methodName, parameter, options); }
        public void SendMessageUpwards(string methodName) { hostGameObject.SendMessageUpwards(methodName); }
        public void SendMessageUpwards(string methodName, object value) { hostGameObject.SendMessageUpwards(methodName, value); }
        public void SendMessageUpwards(string methodName, SendMessageOptions options) { hostGameObject.SendMessageUpwards(methodName, options); }
        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options) { hostGameObject.SendMessageUpwards(methodName, value, options); }
    }

    public class Behaviour : Component
    {
        internal bool hostEnabled = true;

        public bool enabled
        {
            get { return hostEnabled; }
            set
            {
                if (hostEnabled == value) return;
                hostEnabled = value;
                Host.RefreshEnabled(this);
            }
        }

        public bool isActiveAndEnabled { get { return hostEnabledState; } }
    }
}
