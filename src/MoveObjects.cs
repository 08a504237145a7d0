using UnityEngine;

public class MoveObjects : MonoBehaviour {


    public Transform[] points;
    private int destPoint = 0;
    private UnityEngine.AI.NavMeshAgent agent;
    Animation Anim;

    wheelRotate wheelRotateScript;
    
    // Use this for initialization
    void Start () {
        wheelRotateScript = FindObjectOfType(typeof(wheelRotate)) as wheelRotate;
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

        // A 0.5 threshold switches to the next waypoint shortly before arrival.
        if (agent.remainingDistance<0.5f)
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
            // This is the first wheelRotate found in the scene, which may belong to another car,
            // and it is never re-enabled on exit.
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
            // Turning the agent back on resumes the patrol toward the destination it had before.
            agent.enabled = true;
        }

    }
}
