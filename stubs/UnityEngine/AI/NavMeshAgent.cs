// Plain stand-in for Unity's navigation, not Unity's code: an agent walks straight to its destination.
namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        bool hasDestination;
        Vector3 target;
        public float speed = 3.5f;
        public bool autoBraking = true;

        public Vector3 destination
        {
            get { return target; }
            set { target = value; hasDestination = true; }
        }

        public bool SetDestination(Vector3 target) { destination = target; return true; }

        public float remainingDistance { get { return hasDestination ? (target - transform.position).magnitude : 0f; } }

        internal void Move(float deltaTime)
        {
            float left = remainingDistance, step = speed * deltaTime;
            if (left <= 0f) return;
            transform.position = step >= left ? target : transform.position + (target - transform.position) * (step / left);
        }
    }
}
