/*
 * Trigger that reacts only to firefly-tagged colliders while the boy is the current character. It
 * shows and animates the tip on enter and hides it on exit, and its empty Trans performs no action
 * afterwards.
 */
using UnityEngine;

public class Trule_Door : tipTrigger
{
    public transFlag pos;

    protected override void Trans()
    {
    }
    protected override void enter(Collider other)
    {
        if (other.tag.Equals("firefly"))
        {
            if (Data.currentCharactor == Charactor.boy)
            {
                tip.GetComponent<Renderer>().enabled = true;
                tip.GetComponent<Animator>().enabled = true;
                entered = true;
            }
        }
    }
    protected override void exit(Collider other)
    {
        if (other.tag.Equals("firefly"))
        {
            if (Data.currentCharactor == Charactor.boy)
            {
                tip.GetComponent<Renderer>().enabled = false;
                tip.GetComponent<Animator>().enabled = false;
                entered = false;
            }
        }
    }
}
