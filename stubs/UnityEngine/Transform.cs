// Stand-in for Unity's Transform: local position/rotation/scale under a parent, world values
// worked out through the parent chain, children, Find by path, Translate/Rotate/LookAt.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum Space { World, Self }

    public class Transform : Component, IEnumerable
    {
        internal Transform hostParent;
        internal readonly List<Transform> hostChildren = new List<Transform>();
        Vector3 m_localPosition = Vector3.zero;
        Quaternion m_localRotation = Quaternion.identity;
        Vector3 m_localScale = Vector3.one;

        public Vector3 localPosition { get { return m_localPosition; } set { m_localPosition = value; } }
        public Quaternion localRotation { get { return m_localRotation; } set { m_localRotation = value.normalized; } }
        public Vector3 localScale { get { return m_localScale; } set { m_localScale = value; } }

        public Vector3 position
        {
            get { return hostParent == null ? m_localPosition : hostParent.TransformPoint(m_localPosition); }
            set { m_localPosition = hostParent == null ? value : hostParent.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return hostParent == null ? m_localRotation : hostParent.rotation * m_localRotation; }
            set { m_localRotation = (hostParent == null ? value : Quaternion.Inverse(hostParent.rotation) * value).normalized; }
        }

        public Vector3 lossyScale
        {
            // Multiplies scales per component and ignores rotation; Unity takes lossyScale from
            // the world matrix, so rotated parents with non-uniform scale give other values.
            get { return hostParent == null ? m_localScale : Vector3.Scale(hostParent.lossyScale, m_localScale); }
        }

        public Vector3 forward
        {
            get { return rotation * Vector3.forward; }
            set { rotation = Quaternion.LookRotation(value); }
        }

        // ---- hierarchy ----

        public Transform parent
        {
            get { return hostParent; }
            set { SetParent(value, true); }
        }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (t.hostParent != null) t = t.hostParent;
                return t;
            }
        }

        public IEnumerator GetEnumerator() { return hostChildren.ToArray().GetEnumerator(); }

        public void SetParent(Transform parent) { SetParent(parent, true); }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            if (newParent == hostParent) return;
            for (Transform t = newParent; t != null; t = t.hostParent)
                if (t == this) return; // would make a loop
            Vector3 pos = position;
            Quaternion rot = rotation;
            Vector3 scale = lossyScale;
            if (hostParent != null) hostParent.hostChildren.Remove(this);
            hostParent = newParent;
            if (newParent != null) newParent.hostChildren.Add(this);
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                Vector3 ps = newParent == null ? Vector3.one : newParent.lossyScale;
                m_localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
            }
            Host.ParentChanged(gameObject);
        }

        static float Div(float a, float b) { return b == 0f ? a : a / b; }

        public Transform Find(string name)
        {
            Transform t = this;
            foreach (string part in name.Split('/'))
            {
                Transform found = null;
                foreach (Transform child in t.hostChildren)
                    if (child.gameObject.name == part) { found = child; break; }
                if (found == null) return null;
                t = found;
            }
            return t;
        }

        // ---- space conversions ----

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 local = m_localPosition + m_localRotation * Vector3.Scale(m_localScale, p);
            return hostParent == null ? local : hostParent.TransformPoint(local);
        }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 inParent = hostParent == null ? p : hostParent.InverseTransformPoint(p);
            Vector3 v = Quaternion.Inverse(m_localRotation) * (inParent - m_localPosition);
            return new Vector3(Div(v.x, m_localScale.x), Div(v.y, m_localScale.y), Div(v.z, m_localScale.z));
        }

        public Vector3 TransformDirection(Vector3 d) { return rotation * d; }

        // ---- moving ----

        public void Translate(Vector3 translation, Space relativeTo)
        {
            position += relativeTo == Space.World ? translation : TransformDirection(translation);
        }

        public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z), Space.Self); }

        public void Rotate(Vector3 axis, float angle) { Rotate(axis, angle, Space.Self); }

        public void Rotate(Vector3 axis, float angle, Space relativeTo)
        {
            if (relativeTo == Space.Self) localRotation = m_localRotation * Quaternion.AngleAxis(angle, axis);
            else rotation = Quaternion.AngleAxis(angle, axis) * rotation;
        }

        public void LookAt(Transform target) { LookAt(target.position, Vector3.up); }
        public void LookAt(Vector3 worldPosition) { LookAt(worldPosition, Vector3.up); }

        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            Vector3 d = worldPosition - position;
            if (d.sqrMagnitude > 1e-12f) rotation = Quaternion.LookRotation(d, worldUp);
        }
    }
}
