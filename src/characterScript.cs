/*
 * Holds the player's current attack state, which the tests set to kick.
 */
using UnityEngine;

public enum Megatron2AnimationStates
{
    punch,
    kick
}

public class characterScript : MonoBehaviour
{
    public Megatron2AnimationStates currentState;
}
