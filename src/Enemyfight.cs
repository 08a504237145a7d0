/*
 * When the player's fighting flags are set, deals a punch or kick to any "Enemy" it touches.
 */
using UnityEngine;

public class Enemyfight : MonoBehaviour
{
    public ParticleSystem PunchParticle;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
   void OnTriggerEnter(Collider Other)
    {
        if (Other.gameObject.tag == "Enemy")
        {
            EnemyAI enemy = Other.gameObject.GetComponent<EnemyAI>();
            if (MoveBehaviour.IsFight || MoveBehaviour.IsFightKick)
            {
                Other.gameObject.GetComponent<EnemyAI>().gotHit();
                Other.gameObject.GetComponent<EnemyAI>().HitSoundPlay();
                // Health is lowered after gotHit, so a hit on an enemy with 3 Health still
                // registers before Health drops to 0.
                Other.gameObject.GetComponent<EnemyAI>().Health = enemy.Health - 3;
                Instantiate(PunchParticle, this.transform.position, this.transform.rotation);
            }
        }
    }
}
