/*
 * Drives one melee enemy each frame: a NavMeshAgent chases the player, the enemy stands still when
 * far away, runs while closing in and kick-punches within reach. Hits from outside call gotHit and
 * lower Health, and Update plays the hit reaction before checking for death. Death happens once,
 * and then scoring and the enemy count are updated.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityStandardAssets.CrossPlatformInput;

public class EnemyAI : MonoBehaviour {

    public Transform Player;
    public Animator EnemyAnimator;
    public NavMeshAgent agent;
    public Rigidbody EnemyRigdbody;
    public bool once;
    public bool Death;
    public bool follow;
    public bool IsHit;
    public bool ScoreAd;
    public int Health;

    public AudioClip HitSound, DeathSound, DeathSoundF, HitSoundF;
    public AudioSource HitAudioSource;
    public bool audiocheck;

    public GameObject Money;
    GamePlay GameplayScript;
    private float SqrMag;
    public GameObject[] AttackCollider;
    public bool Male;
    public bool Female;
    void Start()
    {
        GameplayScript = FindObjectOfType<GamePlay>(); 
        Player = GameObject.FindGameObjectWithTag("Player").transform;
        EnemyAnimator = GetComponent<Animator>();
        agent = GetComponent<NavMeshAgent>();
        EnemyRigdbody = GetComponent<Rigidbody>();
        // The chase state starts cleared, and audiocheck is armed so the first gotHit plays its
        // sound.
        follow = IsHit = Death = false;
        audiocheck = true;
        ScoreAd = true;
    }


    // Update is called once per frame
    void Update()
    {
        if (IsHit && !Death)
        {
            EnemyAnimator.SetBool("Run", false);
            EnemyAnimator.SetBool("KickPunch", false);
            EnemyAnimator.SetTrigger("Hit");
            // Set by gotHit and by death; it is only cleared here.
            if (once)
            {
                once = false;
            }
            // Cleared before the death check below, so a hit that takes Health to zero still leads
            // to death in this same frame.
            IsHit = false;
        }
        if (Health > 0 && !Death)
        {
            agent.SetDestination(Player.position);
            // Squared distance avoids a square root; 500 is about 22.4 units, 150 about 12.2, and
            // 5 about 2.2.
            float sqrMag = (Player.position - this.transform.position).sqrMagnitude;
            if (sqrMag >= 500)
            {
                EnemyAnimator.SetBool("Run", false);
                EnemyAnimator.SetBool("KickPunch", false);
                agent.speed = 0;
            }
            else if (sqrMag > 5 && sqrMag < 150)
            {
                agent.speed = 5;
                // Either value of FlyBehaviour.SpiderFly passes, so only the player's height bands
                // (9–25, 29–32, 35–38) decide; a player at y=30 and squared distance 100 makes the
                // enemy run at speed 5.
                if ((!IsHit && FlyBehaviour.SpiderFly && (Player.transform.position.y > 9 && Player.transform.position.y < 25)) ||
                    (!IsHit && !FlyBehaviour.SpiderFly && (Player.transform.position.y > 9 && Player.transform.position.y < 25)) ||
                    (!IsHit && FlyBehaviour.SpiderFly && (Player.transform.position.y > 29 && Player.transform.position.y < 32)) ||
                    (!IsHit && !FlyBehaviour.SpiderFly && (Player.transform.position.y > 29 && Player.transform.position.y < 32)) ||
                    (!IsHit && FlyBehaviour.SpiderFly && (Player.transform.position.y > 35 && Player.transform.position.y < 38)) ||
                    (!IsHit && !FlyBehaviour.SpiderFly && ((Player.transform.position.y > 35 && Player.transform.position.y < 38))))
                {

                    EnemyAnimator.SetBool("Run", true);
                    EnemyAnimator.SetBool("KickPunch", false);
                }
                else
                {
                    agent.speed = 0;
                    EnemyAnimator.SetBool("Run", false);
                    EnemyAnimator.SetBool("KickPunch", false);
                }
            }
            else if (((sqrMag <= 5) && FlyBehaviour.SpiderFly) || ((sqrMag <= 5) && !FlyBehaviour.SpiderFly))
            {
                agent.speed = 0;
                if ((!IsHit) || (((sqrMag > 5) && !FlyBehaviour.SpiderFly) && (Player.position.y < 1 && sqrMag < 3)))
                {
                    this.transform.LookAt(Player.position);
                    EnemyAnimator.SetBool("Run", false);
                    EnemyAnimator.SetBool("KickPunch", true);
                }
                else
                {
                    EnemyAnimator.SetBool("Run", false);
                    EnemyAnimator.SetBool("KickPunch", false);
                }
            }
        }
        else if (Health <= 0 && !IsHit && !Death)
        {
            IsHit = false;
            once = true;
            Death = true;
            agent.enabled = false;
            EnemyAnimator.SetBool("Run", false);
            EnemyAnimator.SetBool("KickPunch", false);
            DeathSoundpPlay();
            EnemyRigdbody.useGravity = true;
            GetComponent<CapsuleCollider>().direction = 2;
            EnemyAnimator.SetTrigger("Death");
            GetComponent<bl_MiniMapItem>().HideItem();
            GetComponent<EnemyAI>().enabled = false;
            Destroy(this.gameObject, 5);
            // Counts this enemy as removed from the level.
            GameplayScript.TotalEnemy = GameplayScript.TotalEnemy - 1;
            // ScoreAd makes sure the 30 points are only added once.
            if(ScoreAd)
            {
                GamePlay.Score += 30;
            }
            ScoreAd = false;
        }
    }

    public void gotHit()
    {
        if (Health>0)
        {
            IsHit = true;
            once = true;
            // audiocheck limits hit sounds from repeated gotHit calls until HitSoundPlay or
            // DeathSoundpPlay re-arms it, which only happens for a Male enemy.
            if (audiocheck)
            {
                HitAudioSource.PlayOneShot(HitSound);
                audiocheck = false;
            }
        }
    }

    public void HitSoundPlay()
    {
        if (Male)
        {
            audiocheck = true;
            HitAudioSource.PlayOneShot(HitSound);
        }
        else
        {
            HitAudioSource.PlayOneShot(HitSoundF);
        }
    }
    public void DeathSoundpPlay()
    {

        if (Male)
        {
            audiocheck = true;
            HitAudioSource.PlayOneShot(DeathSound);
        }
        else
        {
            HitAudioSource.PlayOneShot(DeathSoundF);
        }
    }

    /// <summary>
    /// Turns the first two attack colliders on or off together, so AttackCollider needs at least
    /// two entries.
    /// </summary>
    public void FncAttack(bool isOn)
    {
        AttackCollider[0].SetActive(isOn);
        AttackCollider[1].SetActive(isOn);
    }
}
