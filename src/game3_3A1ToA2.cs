/*
 * While the girl is inside and the keyboard F is held, this moves her and the firefly to the
 * stored game3_3ExitA2d1 point and records the left-to-right transition flag.
 */
using UnityEngine;

public class game3_3A1ToA2 : tipTrigger
{

    protected override void Trans()
    {
        if (entered)
        {
            if (Input.GetKey(KeyCode.F) && Data.currentCharactor == Charactor.girl)
            {
                GameObject girl = GameObject.Find("girl");
                GameObject firefly = GameObject.Find("firefly");
                CharacterController cc = girl.GetComponent<CharacterController>();
                // An active CharacterController can override a direct position write, so it is
                // switched off around the move.
                cc.enabled = false;
                BornPoint.transFlag = transFlag.game3_3Circledoor_left_to_right;
                // The key must already be in BornPoint.point, or the indexer throws.
                girl.transform.position = BornPoint.point["game3_3ExitA2d1"];
                firefly.transform.position = girl.transform.position;
                cc.enabled = true;
            }
        }
    }
}
