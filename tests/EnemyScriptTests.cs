/*
 * Checks the enemy's chase, punch, hit and surrender behaviour by moving the player and sending
 * collider hits through the Program helpers.
 */
using UnityEngine;
using UnityEngine.AI;
using Xunit;
using static Program;

public class EnemyScriptTests : System.IDisposable
{
    /// <summary>
    /// xUnit creates a new class instance for each test, so every test starts with a fresh enemy
    /// and player.
    /// </summary>
    readonly EnemyScript enemy = Enemy();

    /// <summary>
    /// The stub keeps every object in a static list and finds by tag only active ones, so this
    /// keeps a later test from finding this player.
    /// </summary>
    public void Dispose() => enemy.ch.SetActive(false);

    [Fact]
    public void ChasesWithin30Units()
    {
        Frame(enemy, 31);
        Assert.Empty(enemy.Eanim.triggers);
        Frame(enemy, 29);
        Assert.Contains("Run", enemy.Eanim.triggers);
        Assert.Equal(5, enemy.GetComponent<NavMeshAgent>().speed);
    }

    [Fact]
    public void PunchesWithin2UnitsWhileAlive()
    {
        Frame(enemy, 1);
        Assert.Contains("EnemyPunch", enemy.Eanim.triggers);
        Assert.Same(enemy.ch.transform, enemy.transform.lookingAt);
        enemy.EnemyHealth = 0;
        Frame(enemy, 1);
        // Triggers are not cleared, so exactly one entry means the frame at zero health added no
        // punch.
        Assert.Single(enemy.Eanim.triggers, "EnemyPunch");
        enemy.ch.SetActive(false);
        Frame(enemy, 1);
    }

    [Fact]
    public void KickCountsOnlyWhilePlayerKicks()
    {
        Hit(enemy, "Foot");
        // Expects a foot hit to change nothing while the player is not kicking; after the switch
        // to kick, the two hits together leave 150.
        Assert.Equal(180, enemy.EnemyHealth);
        enemy.character.currentState = Megatron2AnimationStates.kick;
        Frame(enemy, 40);
        Hit(enemy, "Punch");
        Hit(enemy, "Foot");
        Assert.Equal(150, enemy.EnemyHealth);
        Assert.Equal("EHitreaction", enemy.Eanim.played);
        Assert.True(enemy.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void SurrendersOnSixthPunch()
    {
        for (var punch = 0; punch < 5; punch++)
            Hit(enemy, "Punch");
        Assert.Equal(30, enemy.EnemyHealth);
        Hit(enemy, "Punch");
        Assert.Contains("Death", enemy.Eanim.triggers);
        Frame(enemy, 40);
        Assert.All(new Behaviour[] { enemy.GetComponent<NavMeshAgent>(), enemy.GetComponent<Roaming>(), enemy.GetComponent<Collider>(), enemy.col }, b => Assert.False(b.enabled));
        Assert.True(enemy.surrender.activeInHierarchy);
        Assert.False(enemy.GetComponent<bl_MiniMapItem>().onMap);
    }
}
