/*
 * Checkpoint collected by the player. The first entry adds 30 score, removes its off-screen
 * indicator and minimap marker, plays the trigger sound and removes the checkpoint. It then
 * compares the saved LevelNumber with the running GamePlay.Score. When a level's target total is
 * reached, it activates InGameDes and GreenPoint, and level 3 also sets the static
 * LevelThreeCheck.
 */
using UnityEngine;

public class Particles : MonoBehaviour
{
    MoveBehaviour MoveBehaviourScript;
  
    bool PSbool;
    public GameObject InGameDes;
    /// <summary>
    /// Static, so it keeps its value across scene loads until something resets it.
    /// </summary>
    public static bool LevelThreeCheck;
    public GameObject GreenPoint;


    // Use this for initialization
    void Start()
    {
        MoveBehaviourScript = FindObjectOfType<MoveBehaviour>();
       
       PSbool = true;
    }

    // Update is called once per frame
    void Update()
    {
    
    }

    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Player")
        {
            FindObjectOfType<GamePlay>().gameObject.GetComponent<Greyman.OffScreenIndicator>().RemoveIndicator(transform);
        }
        else
        {
            // Only the player collects the point.
            return;
        }

        // PSbool limits the 30-point award to the first trigger.
        if (PSbool)
        {
            GamePlay.Score += 30;  
        }
        PSbool = false;

      

           GamePlay.manager.gameObject.GetComponent<Greyman.OffScreenIndicator>().RemoveIndicator(transform);
         
           Destroy(gameObject, 0f);
      
        MoveBehaviourScript.triggerSoundT();
        gameObject.GetComponent<bl_MiniMapItem>().HideItem();

        if (PlayerPrefs.GetInt("LevelNumber") == 1 || PlayerPrefs.GetInt("LevelNumber") == 3)
        {
            gameObject.SetActive(false);
        }
               else
        {
            Destroy(gameObject, 0f);
        }

        if(PlayerPrefs.GetInt("LevelNumber") == 3 && GamePlay.Score == 210 )
        {
            LevelThreeCheck = true;
        }

        // && binds tighter than ||, so each level is paired with its own target. The test needs
        // exact equality: level 3 matches only at 210, seven 30-point awards, and a score that
        // jumps past 210 does not match.
        if (PlayerPrefs.GetInt("LevelNumber") == 3 &&  GamePlay.Score == 210 || PlayerPrefs.GetInt("LevelNumber") == 11 && GamePlay.Score == 330 || PlayerPrefs.GetInt("LevelNumber") == 13 && GamePlay.Score == 510 || PlayerPrefs.GetInt("LevelNumber") == 7 && GamePlay.Score == 60 || PlayerPrefs.GetInt("LevelNumber") == 16 && GamePlay.Score == 690 || PlayerPrefs.GetInt("LevelNumber") == 9 && GamePlay.Score == 690)
        {
            InGameDes.gameObject.SetActive(true);
            GreenPoint.gameObject.SetActive(true);
        }
        
    }
}
