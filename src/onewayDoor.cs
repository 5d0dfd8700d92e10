/*
 * When the girl is inside and F is held or tapped, this moves her and the firefly to exitDoor's
 * position at a fixed depth. Nothing in this class moves her back.
 */
using UnityEngine;

public class onewayDoor : tipTrigger
{
    public GameObject exitDoor;

    //透过门本来就是只能单向的
    protected override void Trans()
    {
        if (entered)
        {
            if (Input.GetKey(KeyCode.F) || Game_UI_logic.control_player_F == 1)
            {

                if (Data.currentCharactor == Charactor.girl)
                {
                    Game_UI_logic.control_player_F = -1;
                    GameObject girl = GameObject.Find("girl");
                    GameObject firefly = GameObject.Find("firefly");
                    CharacterController cc = girl.GetComponent<CharacterController>();
                    // Switching the controller off keeps it from overriding the position written
                    // below.
                    cc.enabled = false;
                    Vector3 destination = exitDoor.transform.position;
                    // The arrival depth is fixed at -1.8 whatever exitDoor's z is.
                    destination.z = -1.8f;
                    girl.transform.position = destination;
                    firefly.transform.position = girl.transform.position;
                    
                    cc.enabled = true;
                    // Cleared so a held F does not teleport her again on the next call.
                    this.entered = false;
                    
                }
            }
        }
    }
}
