// Stand-in for Unity's physics, simply: sphere and box colliders (boxes world-axis aligned, both
// scaled by lossyScale, rotation ignored), rigidbodies moved by their velocity each fixed step
// (gravity pulls them, and the ground at y = 0 stops a body falling onto it), and each fixed step the
// overlapping pairs get OnTriggerEnter/Stay/Exit (one side a trigger) or OnCollisionEnter/Stay/Exit
// (both solid, one a non-kinematic Rigidbody), sent to both objects (and to an attached Rigidbody's
// object). Queries: OverlapSphere and Linecast with layer masks. Nothing is pushed apart.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }

    public class Collider : Behaviour
    {
        public bool isTrigger;
        [NonSerialized] internal int hostId;

        public Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    Rigidbody rb = t.gameObject.GetComponent<Rigidbody>();
                    if (rb != null) return rb;
                }
                return null;
            }
        }

        // World centre and half extents (a sphere's radius in every axis).
        internal virtual void HostShape(out Vector3 center, out Vector3 half, out bool sphere)
        {
            center = transform.position;
            half = Vector3.zero;
            sphere = true;
        }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public float radius = 0.5f;

        internal override void HostShape(out Vector3 c, out Vector3 half, out bool sphere)
        {
            Vector3 s = transform.lossyScale;
            c = transform.position + Vector3.Scale(center, s);
            float r = radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
            half = new Vector3(r, r, r);
            sphere = true;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;

        internal override void HostShape(out Vector3 c, out Vector3 half, out bool sphere)
        {
            Vector3 s = transform.lossyScale;
            c = transform.position + Vector3.Scale(center, s);
            half = new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), Math.Abs(size.z * s.z)) * 0.5f;
            sphere = false;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;
        public bool isKinematic;
        public bool useGravity = true;
        public float mass = 1f;

        public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }

        public void AddForce(Vector3 force, ForceMode mode)
        {
            if (isKinematic) return;
            switch (mode)
            {
                // The velocity changes at once here, so reading it right after AddForce already
                // shows the push. Unity collects forces and applies them in the next physics step.
                case ForceMode.Force: velocity += force / mass * Time.fixedDeltaTime; break;
                case ForceMode.Acceleration: velocity += force * Time.fixedDeltaTime; break;
                case ForceMode.Impulse: velocity += force / mass; break;
                case ForceMode.VelocityChange: velocity += force; break;
            }
        }
    }

    /// <summary>
    /// Holds only the other collider. Unity's Collision also carries contact points, relative
    /// velocity and impulse.
    /// </summary>
    public class Collision
    {
        public Collider collider { get; internal set; }
        public GameObject gameObject { get { return collider.gameObject; } }
    }

    /// <summary>
    /// Only the collider is set. Unity's RaycastHit also gives the point, normal and distance of
    /// the hit.
    /// </summary>
    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
    }

    public static class Physics
    {
        public const int AllLayers = -1;
        public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);

        static readonly List<Collider> colliders = new List<Collider>();
        static readonly List<Rigidbody> bodies = new List<Rigidbody>();
        static Dictionary<long, Contact> contacts = new Dictionary<long, Contact>();
        static int nextId = 1;

        struct Shape
        {
            public Collider c;
            public Vector3 center, half, min, max;
            public bool sphere;
            public Rigidbody rb;
        }

        sealed class Contact
        {
            public Collider a, b;
            public bool trigger;
        }

        internal static void Register(Component c)
        {
            Collider col = c as Collider;
            if (col != null) { col.hostId = nextId++; colliders.Add(col); }
            Rigidbody rb = c as Rigidbody;
            if (rb != null) bodies.Add(rb);
        }

        internal static void Compact()
        {
            colliders.RemoveAll(c => c.hostDestroyed || c.hostGameObject.hostPrefab);
            bodies.RemoveAll(b => b.hostDestroyed || b.hostGameObject.hostPrefab);
        }

        internal static void HostClear()
        {
            colliders.Clear();
            bodies.Clear();
            contacts.Clear();
        }

        static Shape ShapeOf(Collider c)
        {
            Shape s = new Shape { c = c };
            c.HostShape(out s.center, out s.half, out s.sphere);
            s.min = s.center - s.half;
            s.max = s.center + s.half;
            return s;
        }

        // ---- the fixed step ----

        internal static void HostStep(float dt)
        {
            foreach (Rigidbody rb in bodies.ToArray())
            {
                if (rb.hostDestroyed || !rb.hostEnabledState || rb.isKinematic) continue;
                Transform t = rb.transform;
                if (rb.useGravity) rb.velocity += gravity * dt;
                Vector3 from = t.position;
                Vector3 to = from + rb.velocity * dt;
                if (rb.useGravity && from.y >= 0f && to.y < 0f)
                {
                    to.y = 0f;
                    rb.velocity = new Vector3(rb.velocity.x, 0f, rb.velocity.z);
                }
                if (to != from) t.position = to;
                // The spin keeps its rate from step to step here. Unity's Rigidbody has a default
                // angular drag that slows it.
                float w = rb.angularVelocity.magnitude;
                if (w > 0f) t.rotation = Quaternion.AngleAxis(w * dt * Mathf.Rad2Deg, rb.angularVelocity / w) * t.rotation;
            }

            List<Shape> shapes = new List<Shape>();
            foreach (Collider c in colliders)
            {
                if (c.hostDestroyed || !c.hostEnabledState) continue;
                Shape s = ShapeOf(c);
                s.rb = c.attachedRigidbody;
                shapes.Add(s);
            }
            shapes.Sort((p, q) => p.min.x.CompareTo(q.min.x));

            Dictionary<long, Contact> now = new Dictionary<long, Contact>();
            List<Contact> order = new List<Contact>();
            for (int i = 0; i < shapes.Count; i++)
            {
                Shape a = shapes[i];
                bool aLive = a.c.isTrigger || a.rb != null;
                for (int j = i + 1; j < shapes.Count && shapes[j].min.x <= a.max.x; j++)
                {
                    Shape b = shapes[j];
                    // A pair goes on to the overlap test whenever either side is a trigger, even
                    // when neither side has a Rigidbody. So two static triggers, or a trigger and
                    // a static collider, get trigger messages here. Unity sends trigger messages
                    // only when at least one side has a Rigidbody.
                    if (!aLive && !b.c.isTrigger && b.rb == null) continue;
                    if (a.max.y < b.min.y || b.max.y < a.min.y || a.max.z < b.min.z || b.max.z < a.min.z) continue;
                    if (a.c.hostGameObject == b.c.hostGameObject) continue;
                    if (a.rb != null && a.rb == b.rb) continue;
                    bool trigger = a.c.isTrigger || b.c.isTrigger;
                    if (!trigger && !((a.rb != null && !a.rb.isKinematic) || (b.rb != null && !b.rb.isKinematic))) continue;
                    if (!Overlap(a, b)) continue;
                    Contact k = a.c.hostId < b.c.hostId ? new Contact { a = a.c, b = b.c, trigger = trigger } : new Contact { a = b.c, b = a.c, trigger = trigger };
                    long key = Key(k.a, k.b);
                    now[key] = k;
                    order.Add(k);
                }
            }

            Dictionary<long, Contact> before = contacts;
            contacts = now;
            foreach (Contact k in order)
                Notify(k, before.ContainsKey(Key(k.a, k.b)) && before[Key(k.a, k.b)].trigger == k.trigger ? "Stay" : "Enter");
            foreach (KeyValuePair<long, Contact> p in before)
            {
                if (now.ContainsKey(p.Key)) continue;
                Contact k = p.Value;
                // A side that was destroyed, switched off or deactivated leaves without an Exit, as in Unity.
                if (k.a.hostDestroyed || k.b.hostDestroyed || !k.a.hostEnabledState || !k.b.hostEnabledState) continue;
                Notify(k, "Exit");
            }
        }

        static long Key(Collider a, Collider b) { return ((long)a.hostId << 32) | (uint)b.hostId; }

        static void Notify(Contact k, string stage)
        {
            if (k.trigger)
            {
                SendTo(k.a, "OnTrigger" + stage, k.b);
                SendTo(k.b, "OnTrigger" + stage, k.a);
            }
            else
            {
                SendTo(k.a, "OnCollision" + stage, new Collision { collider = k.b });
                SendTo(k.b, "OnCollision" + stage, new Collision { collider = k.a });
            }
        }

        static void SendTo(Collider self, string message, object arg)
        {
            if (self.hostDestroyed) return;
            GameObject go = self.hostGameObject;
            Messages.Send(go, message, arg, true);
            Rigidbody rb = self.attachedRigidbody;
            if (rb != null && rb.hostGameObject != go) Messages.Send(rb.hostGameObject, message, arg, true);
        }

        static bool Overlap(Shape a, Shape b)
        {
            if (a.sphere && b.sphere)
            {
                float r = a.half.x + b.half.x;
                return (a.center - b.center).sqrMagnitude <= r * r;
            }
            if (a.sphere) return SphereBox(a.center, a.half.x, b.min, b.max);
            if (b.sphere) return SphereBox(b.center, b.half.x, a.min, a.max);
            return true; // boxes: their bounds already overlap
        }

        static bool SphereBox(Vector3 c, float r, Vector3 min, Vector3 max)
        {
            Vector3 p = new Vector3(Mathf.Clamp(c.x, min.x, max.x), Mathf.Clamp(c.y, min.y, max.y), Mathf.Clamp(c.z, min.z, max.z));
            return (p - c).sqrMagnitude <= r * r;
        }

        // ---- queries ----

        static bool Queryable(Collider c, int layerMask)
        {
            return !c.hostDestroyed && c.hostEnabledState && (layerMask & (1 << c.hostGameObject.layer)) != 0;
        }

        public static Collider[] OverlapSphere(Vector3 position, float radius) { return OverlapSphere(position, radius, AllLayers); }

        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask)
        {
            List<Collider> hits = new List<Collider>();
            Shape probe = new Shape { center = position, half = new Vector3(radius, radius, radius), sphere = true };
            foreach (Collider c in colliders)
            {
                if (!Queryable(c, layerMask)) continue;
                if (Overlap(probe, ShapeOf(c))) hits.Add(c);
            }
            return hits.ToArray();
        }

        public static bool Linecast(Vector3 start, Vector3 end, int layerMask) { RaycastHit hit; return Linecast(start, end, out hit, layerMask); }

        /// <summary>The first collider the segment from start to end enters (one it starts inside is not hit).</summary>
        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask)
        {
            hitInfo = new RaycastHit();
            Vector3 d = end - start;
            float length = d.magnitude;
            if (length < 1e-6f) return false;
            Vector3 dir = d / length;
            float best = float.MaxValue;
            foreach (Collider c in colliders)
            {
                if (!Queryable(c, layerMask)) continue;
                Shape s = ShapeOf(c);
                float t;
                if (!(s.sphere ? RaySphere(start, dir, s.center, s.half.x, out t) : RayBox(start, dir, s.min, s.max, out t))) continue;
                if (t > length || t >= best) continue;
                best = t;
                hitInfo = new RaycastHit { collider = c };
            }
            return best != float.MaxValue;
        }

        static bool RaySphere(Vector3 o, Vector3 dir, Vector3 c, float r, out float t)
        {
            t = 0f;
            Vector3 m = o - c;
            float cc = Vector3.Dot(m, m) - r * r;
            if (cc <= 0f) return false; // starts inside
            float b = Vector3.Dot(m, dir);
            if (b > 0f) return false;
            float disc = b * b - cc;
            if (disc < 0f) return false;
            t = -b - (float)Math.Sqrt(disc);
            if (t < 0f) return false;
            return true;
        }

        static bool RayBox(Vector3 o, Vector3 dir, Vector3 min, Vector3 max, out float t)
        {
            t = 0f;
            float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
            int axis = -1;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(dir[i]) < 1e-9f)
                {
                    if (o[i] < min[i] || o[i] > max[i]) return false;
                    continue;
                }
                float t1 = (min[i] - o[i]) / dir[i], t2 = (max[i] - o[i]) / dir[i];
                if (t1 > t2) { float x = t1; t1 = t2; t2 = x; }
                if (t1 > tmin) { tmin = t1; axis = i; }
                if (t2 < tmax) tmax = t2;
                if (tmin > tmax) return false;
            }
            if (tmin < 0f || axis < 0) return false; // starts inside, or behind
            t = tmin;
            return true;
        }
    }
}
