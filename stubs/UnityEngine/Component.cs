// Stand-in for Unity's Component and Behaviour: a part of a GameObject, with shortcuts to its
// object (transform, tag, GetComponent..., SendMessage...) and, for Behaviours, enabled with OnEnable/OnDisable.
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
        }

        public bool CompareTag(string tag) { return hostGameObject.tag == tag; }

        /// <summary>Called by the host every frame while the component's object is active (and, for a
        /// Behaviour, while it is enabled): engine parts that keep state over time override it.</summary>
        protected internal virtual void HostUpdate(float deltaTime) { }

        public T GetComponent<T>() { return hostGameObject.GetComponent<T>(); }
        public T[] GetComponentsInChildren<T>() { return hostGameObject.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return hostGameObject.GetComponentsInChildren<T>(includeInactive); }

        public void SendMessage(string methodName) { hostGameObject.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { hostGameObject.SendMessage(methodName, value); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { hostGameObject.SendMessage(methodName, value, options); }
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
