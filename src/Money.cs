/*
 * Player-side collector: entering a trigger tagged Money adds 30 score, spawns the particle effect
 * two units above this object, hides the coin's minimap marker, destroys the coin and plays the
 * money sound through the scene's MoveBehaviour.
 */
using UnityEngine;

public class Money : MonoBehaviour {
 

    MoveBehaviour MoveBehaviourScript;
 
    public ParticleSystem PS;
    
        // Use this for initialization
        void Start () {

        MoveBehaviourScript = FindObjectOfType<MoveBehaviour>();

      
    }
	
	// Update is called once per frame
	void Update () {

    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Money")
        {
            GamePlay.Score += 30;
        
            Instantiate(PS, new Vector3(transform.position.x, transform.position.y + 2, transform.position.z), transform.rotation);
       
            other.gameObject.GetComponent<bl_MiniMapItem>().HideItem();
            
           
            Destroy(other.gameObject);
           
                MoveBehaviourScript.MoneySoundE();

        }
    }
}
