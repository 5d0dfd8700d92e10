/*
 * While the girl is inside and the keyboard F is held, this hands game03_1_Circledoor_death_left
 * to SameSceneTrans.trans; the on-screen flag is ignored.
 */
using UnityEngine;

public class circledoor_3_1_2 : tipTrigger
{

    protected override void Trans()
    {

        if (entered)
        {
            if (Input.GetKey(KeyCode.F) && Data.currentCharactor == Charactor.girl)
            {
             
                SameSceneTrans.trans("game03_1_Circledoor_death_left");
                
            }
        }
    }
}
