using UnityEngine;

/// <summary>
/// The player's health. An enemy's attack collider touching the player takes 3 off, as much as
/// the player's own punches and kicks take off an enemy.
/// </summary>
public class HealthSystem : MonoBehaviour {

    public int CurrentHp = 30;

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "EnemyAttack")
        {
            CurrentHp -= 3;
        }
    }
}
