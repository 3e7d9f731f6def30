// Stand-in for Unity's UnityEngine.AI.NavMeshAgent: SetDestination walks the agent in a straight
// line to the point at its speed each frame (no mesh, no obstacles), facing where it goes, until it
// arrives; isStopped holds it; a disabled agent does not move.
using System;

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        public bool updateRotation = true;

        [NonSerialized] bool m_hasPath;
        [NonSerialized] Vector3 m_destination;
        [NonSerialized] bool m_isStopped;

        public bool isStopped
        {
            get { return m_isStopped; }
            set { m_isStopped = value; }
        }

        public bool SetDestination(Vector3 target)
        {
            if (!isActiveAndEnabled)
            {
                Debug.LogError("\"SetDestination\" can only be called on an active agent that has been placed on a NavMesh.");
                return false;
            }
            m_destination = target;
            m_hasPath = true;
            return true;
        }

        protected internal override void HostUpdate(float deltaTime)
        {
            if (!m_hasPath || m_isStopped || deltaTime <= 0f) return;
            Vector3 pos = transform.position;
            Vector3 to = m_destination - pos;
            float distance = to.magnitude;
            if (distance < 1e-4f) return;
            float step = Math.Min(speed * deltaTime, distance);
            Vector3 dir = to / distance;
            transform.position = pos + dir * step;
            Vector3 flat = new Vector3(dir.x, 0f, dir.z);
            if (updateRotation && flat.sqrMagnitude > 1e-6f) transform.rotation = Quaternion.LookRotation(flat);
        }
    }
}
