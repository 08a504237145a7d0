using UnityEngine;

public class MoveObjects : MonoBehaviour {


    public Transform[] points;
    private int destPoint = 0;
    private UnityEngine.AI.NavMeshAgent agent;
    Animation Anim;

    wheelRotate wheelRotateScript;
    
    // Use this for initialization
    void Start () {
        wheelRotateScript = GetComponentInChildren<wheelRotate>();
        agent = GetComponent<UnityEngine.AI.NavMeshAgent>();
        Anim = GetComponent<Animation>(); 
        // Autobraking is off so the car keeps its speed through each waypoint instead of stopping.
        agent.autoBraking = false;
        GotoNextPoint();
    }
    void GotoNextPoint()
    {

        if (points.Length == 0)
            return;

        agent.destination = points[destPoint].position;

        // Cycles through the points in order, wrapping from the last back to the first.
        destPoint = (destPoint + 1) % points.Length;
    }

    // Update is called once per frame
    void Update () {

        // A 0.5 threshold switches to the next waypoint shortly before arrival. The distance is
        // read only on an active agent whose path is computed.
        if (agent.enabled && !agent.pathPending && agent.remainingDistance<0.5f)
        {

            GotoNextPoint();
        }

    }

    public bool Break;
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player" || other.gameObject.tag == "Enemy" )
        {
            
            // Expects the first four children to be the wheels, each carrying wheelRotate; fewer
            // children throws.
            for(int i = 0;i<4;i++)
            {
                transform.GetChild(i).GetComponent<wheelRotate>().enabled = false;
             
            }
            // This car's first wheelRotate, on itself or a child; it turns again on exit.
            wheelRotateScript.enabled = false;
            agent.enabled = false;
        }


    }

    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player" || other.gameObject.tag == "Enemy")
        {
            for (int i = 0; i < 4; i++)
            {
                transform.GetChild(i).GetComponent<wheelRotate>().enabled =true;

            }
            wheelRotateScript.enabled = true;
            // Turning the agent back on resumes the patrol toward the destination it had before.
            agent.enabled = true;
        }

    }
}
