/*
 * Pickup that, when the player enters its trigger, hides the HealthC object and adds 10 to the hit
 * points of the scene's HealthSystem, which Start finds once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.AI;

public class Health : MonoBehaviour {

    HealthSystem HS;
    public GameObject HealthC;
	// Use this for initialization
	void Start () {
        HS =FindObjectOfType<HealthSystem>();
	}
	
	// Update is called once per frame
	void Update () {
               

    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {

           HealthC.gameObject.SetActive(false);
            HS.CurrentHp += 10;
           
           
        }


    }
    
}
