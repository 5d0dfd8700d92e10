/*
 * Kills the player on contact with this hazard, then sends the player to game2_1_start and returns
 * the hazard to where it started. Unlike Danger, there is no shared died guard and the player's
 * Girl component stays enabled. Both coroutines wait 1 second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Death : MonoBehaviour
{
    private Vector3 initPosition;
    // Start is called before the first frame update
    void Start()
    {
        initPosition = transform.position;

    }

    private void OnTriggerEnter(Collider collider)
    {
        // Every entry by a Player-tagged collider starts a new pair of coroutines; nothing here
        // blocks repeats.
        if (collider.tag == "Player")
        {
            StartCoroutine(toDeath(collider.gameObject));
            StartCoroutine(reset(this.gameObject));
        }
    }
    IEnumerator toDeath(GameObject player)
    {

        player.GetComponent<Animator>().SetTrigger("died");
        yield return new WaitForSeconds(1f);
        SameSceneTrans.trans(transFlag.game2_1_start.ToString());
        player.GetComponent<Animator>().Rebind();

    }
    IEnumerator reset(GameObject obj)
    {
        yield return new WaitForSeconds(1f);

        // Turns off falling on any CubeTrigger linked to this object before moving it back to
        // initPosition.
        foreach (CubeTrigger trigger in FindObjectsOfType<CubeTrigger>()) if (trigger.danger == obj) trigger.move = false;
        obj.transform.position = initPosition;

    }

}
