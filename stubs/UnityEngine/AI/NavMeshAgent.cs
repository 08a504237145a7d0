// Plain stand-in for Unity's navigation, not Unity's code: an agent walks straight to its destination.
// A new destination's path is computed at the agent's next step; until then the old path's distance stands.
using System;

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        bool hasPath;
        Vector3 target, pathEnd;
        public float speed = 3.5f;
        public bool autoBraking = true;
        public bool pathPending { get; private set; }

        public Vector3 destination
        {
            get { return target; }
            set { target = value; pathPending = true; }
        }

        public bool SetDestination(Vector3 target) { destination = target; return true; }

        public float remainingDistance
        {
            get
            {
                if (!enabled) throw new InvalidOperationException("remainingDistance is read on an inactive agent");
                return hasPath ? (pathEnd - transform.position).magnitude : 0f;
            }
        }

        internal void Move(float deltaTime)
        {
            if (pathPending) { pathEnd = target; hasPath = true; pathPending = false; }
            float left = remainingDistance, step = speed * deltaTime;
            if (left <= 0f) return;
            transform.position = step >= left ? pathEnd : transform.position + (pathEnd - transform.position) * (step / left);
        }
    }
}
