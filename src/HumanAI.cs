using UnityEngine;

public class HumanAI : MonoBehaviour {
    public Transform[] Points;
    Animator Anim;
    int DestPoint;
    UnityEngine.AI.NavMeshAgent agent;
    void Start()
    {

        Anim = GetComponent<Animator>();
        agent = GetComponent<UnityEngine.AI.NavMeshAgent>();

        NextPoint();
    }

    // Update is called once per frame
    void Update()
    {
        // Any distance under 0.7 counts as arrival. The distance is read only once the path is
        // computed: before that it is stale, near zero, and would skip a point.
        if (!agent.pathPending && agent.remainingDistance < 0.7f)
        {
            NextPoint();
        }

    }
    void NextPoint()
    {
        // returns if no points have been set up
        if (Points.Length == 0)
            return;
        agent.destination = Points[DestPoint].position;

        // Wraps around, so with 3 points the order is 0,1,2,0 and the walker loops forever.
        DestPoint = (DestPoint + 1) % Points.Length;
    }
}
