/*
 * Kills the player when a Player-tagged collider touches this hazard, then returns the player and
 * the hazard to their starting states. The static Girl.died flag stops overlapping contacts from
 * starting the sequence twice. Two coroutines run side by side: one plays the death and respawns
 * the player, and the other returns the hazard to its start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Danger : MonoBehaviour
{
    /// <summary>
    /// The hazard's starting position, saved in Start so reset can put it back.
    /// </summary>
    private Vector3 initPosition;
    // Start is called before the first frame update
    void Start()
    {
        initPosition = transform.position;

    }

    private void OnTriggerEnter(Collider collider)
    {
        if (collider.tag == "Player"&&!Girl.died)
        {
            Girl.died = true;
            StartCoroutine(toDeath(collider.gameObject));
            StartCoroutine(reset(this.gameObject));
        }
    }
    IEnumerator toDeath(GameObject player)
    {

        player.GetComponent<Animator>().SetTrigger("died");

        // Turns off the Girl component so the player cannot act during the 1.5-second death
        // animation.
        player.GetComponent<Girl>().enabled = false;
        yield return new WaitForSeconds(1.5f);
        SameSceneTrans.trans(transFlag.game2_1_start.ToString());
        // Rebind resets the Animator to its default state, which clears the death pose after the
        // move.
        player.GetComponent<Animator>().Rebind();
        player.GetComponent<Girl>().enabled = true;
        // Cleared only after the respawn, so no new death can start until the player is back.
        Girl.died = false;

    }
    IEnumerator reset(GameObject obj)
    {
        yield return new WaitForSeconds(2f);

        // Stops every CubeTrigger that drives this object first, so its Update does not keep
        // pushing the hazard down after it is put back.
        foreach (CubeTrigger trigger in FindObjectsOfType<CubeTrigger>()) if (trigger.danger == obj) trigger.move = false;
        obj.transform.position = initPosition;

    }

}
