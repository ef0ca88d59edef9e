/*
 * Runs a console walkthrough of the enemy. It builds the enemy beside a tagged player and moves
 * the player to 40, 20 and 1 units away, printing the animator triggers and agent speed after each
 * frame. It then lands six punches, printing health after each, and prints whether the surrender
 * object is active. The Program helpers drive every step through the stub's SendMessage, and the
 * tests reuse them through using static.
 */
using System;
using UnityEngine;
using UnityEngine.AI;

var enemy = Enemy();
var agent = enemy.GetComponent<NavMeshAgent>();
foreach (var distance in new[] { 40, 20, 1 })
{
    // Cleared so each line shows only the triggers from that one frame.
    enemy.Eanim.triggers.Clear();
    Frame(enemy, distance);
    Console.WriteLine($"{distance} away: [{string.Join(" ", enemy.Eanim.triggers)}] speed {agent.speed}");
}
for (var punch = 1; punch <= 6; punch++)
{
    Hit(enemy, "Punch");
    Console.WriteLine($"punch {punch}: health {enemy.EnemyHealth}");
}
Console.WriteLine($"surrender {enemy.surrender.activeInHierarchy}");

public partial class Program
{
    public static EnemyScript Enemy()
    {
        var player = new GameObject { tag = "Player" };
        player.AddComponent<Animator>();
        player.AddComponent<characterScript>();
        var enemy = new GameObject();
        enemy.AddComponent<Animator>();
        enemy.AddComponent<AudioSource>();
        enemy.AddComponent<NavMeshAgent>();
        enemy.AddComponent<Roaming>();
        enemy.AddComponent<Collider>();
        enemy.AddComponent<bl_MiniMapItem>();
        var script = enemy.AddComponent<EnemyScript>();
        script.ch = player;
        script.col = new GameObject().AddComponent<Collider>();
        script.surrender = new GameObject();
        script.surrender.SetActive(false);
        // The stub's AddComponent calls only Awake, so Start is sent by hand, after ch, col and
        // surrender are set.
        enemy.SendMessage("Start");
        return script;
    }

    public static void Frame(EnemyScript enemy, float distance)
    {
        // Only x changes, and the enemy's position stays at the default zero, so distance is the
        // gap along x.
        enemy.ch.transform.position = new Vector3(distance, 0, 0);
        enemy.gameObject.SendMessage("Update");
    }

    public static void Hit(EnemyScript enemy, string tag) =>
        enemy.gameObject.SendMessage("OnTriggerEnter", new GameObject { tag = tag }.AddComponent<Collider>());
}
