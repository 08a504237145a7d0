/*
 * Kick hitbox: while the static MoveBehaviour.IsFightKick flag is true, each entry into an
 * Enemy-tagged trigger plays that EnemyAI's hit reaction and sound, takes 3 from its Health and
 * spawns PunchParticle at this collider.
 */
using UnityEngine;

public class PlayerKickP : MonoBehaviour {

  

    public ParticleSystem PunchParticle;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

   


    private void OnTriggerEnter(Collider Other)
    {

        if (Other.gameObject.tag == "Enemy" && MoveBehaviour.IsFightKick == true)
        {
            Other.gameObject.GetComponent<EnemyAI>().gotHit();
            Other.gameObject.GetComponent<EnemyAI>().HitSoundPlay();
            Other.gameObject.GetComponent<EnemyAI>().Health = Other.gameObject.GetComponent<EnemyAI>().Health - 3;
            Instantiate(PunchParticle, transform.position, transform.rotation);
        }


    }



   
}
