/*
 * Checks melee combat, enemy AI, pickups and the fly toggle by driving a started level with
 * scripted commands and reading enemy, mission and score state afterwards. Each test starts a
 * level fresh, then issues Do commands (press, touch, wait, move, event) in the order the game
 * needs and asserts on the result.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using Xunit;
using Object = UnityEngine.Object;

public class FightTests : Game
{
    /// <summary>
    /// Resolves the named scene object and returns its EnemyAI, which every test here inspects for
    /// health, animator flags and agent speed.
    /// </summary>
    static EnemyAI Enemy(string name) { return Find(name).GetComponent<EnemyAI>(); }

    [Fact]
    public void J11_PunchAndKickHurtOnlyDuringTheirStrike()
    {
        Start(2);
        var enemy = Enemy("Enemy1");
        // A touch with no strike pressed must leave health at its starting 10, showing that
        // contact alone does no damage.
        Do("touch Fist Enemy1");
        Assert.Equal(10, enemy.Health);
        // One punch strike costs 3 health, 10 to 7, and plays the hit sound and one hit particle.
        Do("press Punch", "touch Fist Enemy1");
        Assert.Equal(7, enemy.Health);
        Assert.Contains(enemy.HitSound, enemy.HitAudioSource.played);
        Assert.Single(Object.FindObjectsOfType<ParticleSystem>(), p => p.name == "HitParticle(Clone)");
        Do("wait 0.05");
        Assert.True(enemy.EnemyAnimator.GetBool("Hit"));
        // The kick window is separate from the punch window, so a foot touch right after a punch
        // still does nothing.
        Do("touch Foot Enemy1");
        Assert.Equal(7, enemy.Health);
        Do("press Kick", "touch Foot Enemy1");
        Assert.Equal(4, enemy.Health);
        // After 0.6 s both strike windows have closed, so neither limb can hurt and health stays
        // at 4.
        Do("wait 0.6", "touch Fist Enemy1", "touch Foot Enemy1");
        Assert.Equal(4, enemy.Health);
    }

    [Fact]
    public void J12_EnemiesChaseAttackAndDie()
    {
        Play(2);
        var enemy = Enemy("Enemy1");
        // On play the enemy is already running at agent speed 5; after 2 s it has reached attack
        // range and stopped at speed 0.
        Assert.True(enemy.EnemyAnimator.GetBool("Run"));
        Assert.Equal(5f, enemy.agent.speed);
        Do("wait 2");
        Assert.True(enemy.EnemyAnimator.GetBool("KickPunch"));
        Assert.False(enemy.EnemyAnimator.GetBool("Run"));
        Assert.Equal(0f, enemy.agent.speed);
        var at = enemy.transform.position;
        // Moving the player 2 units away must not break the attack stance, so the enemy keeps
        // speed 0 instead of chasing again.
        Do(FormattableString.Invariant($"move {Player} {at.x - 2} {at.y} {at.z}"), "wait 0.05");
        Assert.True(enemy.EnemyAnimator.GetBool("KickPunch"));
        Assert.Equal(0f, enemy.agent.speed);
        // The enemy's attack limbs only hurt between FncAttack true and false; one foot hit lowers
        // the player from 30 to 27, and the health slider mirrors it.
        Do("event Enemy1 FncAttack true", "touch Enemy1Foot " + Player, "wait 0.05");
        Assert.Equal(27, Mission.Health.CurrentHp);
        Assert.Equal(27f, Mission.sliderH.value);
        Do("event Enemy1 FncAttack false");
        Assert.Null(Find("Enemy1Hand"));
        int enemies = Mission.TotalEnemy;
        // A kill pays 30 score and lowers TotalEnemy by one, and the minimap marker turns off.
        Kill("Enemy1");
        Do("wait 1");
        Assert.Equal(30, GamePlay.Score);
        Assert.Equal(enemies - 1, Mission.TotalEnemy);
        Assert.True(enemy.Death && enemy.EnemyAnimator.GetBool("Death"));
        Assert.False(enemy.GetComponent<bl_MiniMapItem>().enabled);
        // The dead enemy still exists 4.2 s after the kill but is destroyed by 4.8 s; Unity's bool
        // conversion reports a destroyed object as false.
        Do("wait 3.2");
        Assert.True(enemy);
        Do("wait 0.6");
        Assert.False(enemy);
    }

    [Fact]
    public void EnemyStandsFarOffAndOutsideTheHeightBands()
    {
        Start(2);
        var enemy = Enemy("Enemy3");
        // Enemy3 ignores a player 1030 units along x, and also one at height 5 beside it, but
        // starts running when the same spot is at height 12.
        Do("move " + Player + " 1030 10 0", "wait 0.05");
        Assert.False(enemy.EnemyAnimator.GetBool("Run"));
        Assert.Equal(0f, enemy.agent.speed);
        Do("move " + Player + " 992 5 -2", "wait 0.05");
        Assert.False(enemy.EnemyAnimator.GetBool("Run"));
        Assert.Equal(0f, enemy.agent.speed);
        Do("move " + Player + " 992 12 -2", "wait 0.05");
        Assert.True(enemy.EnemyAnimator.GetBool("Run"));
    }

    [Fact]
    public void J13_PickupsPayOnce()
    {
        Start(2);
        var move = Object.FindObjectOfType<MoveBehaviour>();
        // Collecting the coin pays 30 once; a second touch fails because the coin is no longer
        // active.
        Do("touch Collector Coin", "wait 0.05");
        Assert.Equal(30, GamePlay.Score);
        Assert.Contains(move.moneySound, move.GetComponent<AudioSource>().played);
        Assert.NotNull(Find("MoneyParticle(Clone)"));
        Assert.Equal("touch: no active object Coin", Host.Do("touch Collector Coin"));
        // The health pickup raises HP from 30 to 40 and can't be taken twice, while HealthFull
        // sets HP back to 30 and removes itself.
        Do("touch HealthPickup " + Player);
        Assert.Equal(40, Mission.Health.CurrentHp);
        Assert.NotNull(Host.Do("touch HealthPickup " + Player));
        Do("touch HealthFull " + Player, "wait 0.05");
        Assert.Equal(30, Mission.Health.CurrentHp);
        Assert.Null(Find("HealthFull"));
    }

    [Fact]
    public void J21_FlyingHidesPunchAndKickOutsideLevelsOneAndThree()
    {
        Start(4);
        Assert.True(Mission.Punch.activeSelf && Mission.Kick.activeSelf);
        // On level 4, flying hides Punch and Kick and landing shows them again; on level 3 they
        // stay hidden after the same toggle pair.
        Do("press Fly", "wait 0.05");
        Assert.False(Mission.Punch.activeSelf || Mission.Kick.activeSelf);
        Do("press Fly", "wait 0.05");
        Assert.True(Mission.Punch.activeSelf && Mission.Kick.activeSelf);
        Start(3);
        Do("press Fly", "wait 0.05", "press Fly", "wait 0.05");
        Assert.False(Mission.Punch.activeSelf || Mission.Kick.activeSelf);
    }
}
