/*
 * Drop-off point that shows an off-screen indicator from Start. When the player enters its
 * trigger, it awards 30 score once, turns on the Enemy and DroDes objects and hides the hospital
 * and Injured objects. It then clears its indicator and minimap marker, plays two sounds and
 * destroys itself.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.AI;

public class Hospital : MonoBehaviour {
    MoveBehaviour MoveBehaviourScript;
    GameObject Player;

    public GameObject Injured;
    public GameObject hospital;
    public GameObject Enemy;
    public GameObject DroDes;
    /// <summary>
    /// Guards the 30-point award, so a repeat trigger entry in the same frame, before destruction
    /// takes effect, adds nothing.
    /// </summary>
    bool ScoreBoolt;

	// Use this for initialization
	void Start () {
        
             GamePlay.manager.gameObject.GetComponent<Greyman.OffScreenIndicator>().AddIndicator(transform, 0);
      
        MoveBehaviourScript = FindObjectOfType<MoveBehaviour>();
        ScoreBoolt = true;
        hospital.gameObject.SetActive(true);
    }
	
	// Update is called once per frame
	void Update () {
        

    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            if (ScoreBoolt)
            {
                GamePlay.Score += 30;
            }

            ScoreBoolt = false;
            MoveBehaviourScript.triggerSoundT();
            Enemy.gameObject.SetActive(true);
            DroDes.gameObject.SetActive(true);
            hospital.gameObject.SetActive(false);
            Injured.gameObject.SetActive(false);
            GamePlay.manager.gameObject.GetComponent<Greyman.OffScreenIndicator>().RemoveIndicator(transform);
            
          
            // Destroy takes effect after the current frame, so the minimap and sound calls below
            // still run on this object.
            Destroy(gameObject, 0f);
            gameObject.GetComponent<bl_MiniMapItem>().HideItem();
            MoveBehaviourScript.MoneySoundE();
            
          
        }

    
    }

   





}
