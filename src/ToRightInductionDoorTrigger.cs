/*
 * Door trigger that sends the firefly to scene game_2_2. enter and exit show or hide the tip's
 * renderer and animator, and set entered, only for a firefly-tagged collider while the firefly is
 * the current character. Trans loads the scene when F is held or the touch F flag is 1.
 */
using UnityEngine;

using UnityEngine.SceneManagement;  // 引用场景管理

public class ToRightInductionDoorTrigger : tipTrigger
{
    protected override void Trans() {
        if (entered) {
            if (Input.GetKey(KeyCode.F) || Game_UI_logic.control_player_F == 1) {
                
                 if (Data.currentCharactor == Charactor.firefly) {
                    BornPoint.transFlag = transFlag.game2_2LeftToRight;
                    // Resetting the flag to -1 consumes the touch press so it does not fire again.
                    Game_UI_logic.control_player_F = -1;
                    SceneManager.LoadScene("game_2_2");
                    entered = false;
                }
            }
        }
    }

    protected override void enter(Collider other) {
        if (other.tag.Equals("firefly") && Data.currentCharactor == Charactor.firefly) {

            tip.GetComponent<Renderer>().enabled = true;
            tip.GetComponent<Animator>().enabled = true;
            entered = true;
        }
    }

    protected override void exit(Collider other) {
        if (other.tag.Equals("firefly") && Data.currentCharactor == Charactor.firefly) {
            tip.GetComponent<Renderer>().enabled = false;
            tip.GetComponent<Animator>().enabled = false;
            entered = false;
        }

    }
}
