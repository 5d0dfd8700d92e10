/*
 * Each trigger entry adds deltaSpeed to the static speed that MonsterFollow applies every frame,
 * so repeated entries stack.
 */
using UnityEngine;

public class MonsterChangeSpeed : MonoBehaviour
{
    public Vector3 deltaSpeed;
    void OnTriggerEnter(Collider other)
    {
        MonsterFollow.MonsterSpeed += deltaSpeed;
    }
}
