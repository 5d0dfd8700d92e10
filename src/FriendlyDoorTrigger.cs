/*
 * A tipTrigger door for the girl. While entered, pressing F (or a pending value of 1 in
 * Game_UI_logic.control_player_F) moves her within the scene to targetPos by calling
 * SameSceneTrans.trans with the enum name.
 */
using UnityEngine;

public class FriendlyDoorTrigger : tipTrigger
{
    public transFlag targetPos;

    protected override void Trans()
    {
        if(entered)
        {
            if(Input.GetKeyDown(KeyCode.F) || Game_UI_logic.control_player_F == 1)
            {
                if (Data.currentCharactor == Charactor.girl)
                {
                    // The shared F request is used up and set to -1 only when the girl takes the
                    // door. While another character is active, a pending request stays set.
                    Game_UI_logic.control_player_F = -1;
                    var name = targetPos.ToString();
                    SameSceneTrans.trans(name);
                    // Clears entered so the same stay in the trigger cannot fire the door a second
                    // time.
                    entered = false;
                }
            }
        }
    }
}
