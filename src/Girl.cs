/*
 * Caches the girl's CharacterController and Animator, then each frame turns input into aniState
 * through girlControl, copies the grounded state into a static flag, and feeds aniState to the
 * Animator.
 */
using UnityEngine;

public class Girl : girlControl
{
    public static bool isgrounded=true;
    public static bool died = false;
    void Start()
    {
        characterController = this.GetComponent<CharacterController>();
        animator = this.GetComponent<Animator>();

    }

    void Update()
    {
        girlAnimation();
        isgrounded = characterController.isGrounded;
    }

    void FixedUpdate()
    {
        //女孩角色的动画
        animator.SetFloat("animState", this.aniState);
    }
}
