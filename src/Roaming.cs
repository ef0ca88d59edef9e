/*
 * An empty behaviour, added to the enemy so the tests can check it gets disabled.
 */
using UnityEngine;

public class Roaming : MonoBehaviour
{
}
