/*
 * A tipTrigger door that takes the girl to the "rebirthSpace" scene once entered is set, with no
 * key press. Before loading, it sets BornPoint.transFlag to rebirthSpace so the next scene knows
 * how the player arrived.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CircleDoorTrigger : tipTrigger
{
    protected override void Trans()
    {
        if(entered && Data.currentCharactor == Charactor.girl)
        {
            BornPoint.transFlag = transFlag.rebirthSpace;
            SceneManager.LoadScene("rebirthSpace");
        }
    }
}
