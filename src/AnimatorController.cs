/*
 * Sets the Animator's "aniState" from the D/A keys or the on-screen turn flags: 2 or 3 while
 * moving right or left, and 0 or 1 on release. wjnuse remembers which direction was last started,
 * so that a UI release (control_taiqi == 1) picks the idle state for that side.
 */
using UnityEngine;
[AddComponentMenu("GameScripts/AnimatorController")]
public class AnimatorController : MonoBehaviour
{
    Animator _animator;
    int wjnuse = 0;
    void Start()
    {
        _animator = GetComponent<Animator>();
    }
    void Update()
    {
        // && binds tighter than ||, so a UI release counts here only if the last move was to the
        // right. The release flag is then cleared.
        if (Input.GetKeyUp(KeyCode.D)||Game_UI_logic.control_taiqi==1&&wjnuse==1)
        {
            _animator.SetInteger("aniState", 0);
            wjnuse = 0;
            Game_UI_logic.control_taiqi = 0;
        }
        if (Input.GetKey(KeyCode.D)||(Game_UI_logic.control_player_turn == 1&& Game_UI_logic.control_taiqi == 0))
        {
            // The value is written only when the state changes, so the Animator is not set again
            // every frame the key is held.
            if (_animator.GetInteger("aniState") != 2)
            {
                wjnuse = 1;
                _animator.SetInteger("aniState", 2);
            }
        }
        if (Input.GetKeyUp(KeyCode.A)||Game_UI_logic.control_taiqi==1&&wjnuse==-1)
        {
            _animator.SetInteger("aniState", 1);
            wjnuse = 0;
            Game_UI_logic.control_taiqi = 0;
        }
        if (Input.GetKey(KeyCode.A)||(Game_UI_logic.control_player_turn==-1&& Game_UI_logic.control_taiqi == 0))
        {
            if (_animator.GetInteger("aniState") != 3)
            {
                wjnuse = -1;
                _animator.SetInteger("aniState", 3);
            }
        }
    }
}
