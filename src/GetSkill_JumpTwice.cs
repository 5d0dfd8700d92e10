/*
 * Any collider that enters turns on the static double-jump flag shared by every NewGirlControl.
 */
using UnityEngine;

public class GetSkill_JumpTwice : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        NewGirlControl.canJumpTwice = true;
    }
}
