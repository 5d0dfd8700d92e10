/*
 * A hazard that kills any Player-tagged collider it touches. It plays her died trigger and
 * disables her controller, then after one second sends her to game03_1_startpoint, rebinds the
 * animator and restores control. After the same delay, it stops each CubeTrigger whose danger is
 * this object and puts this object back where it started.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class girldeath3_1 : MonoBehaviour
{
    private Vector3 initPosition;
    // Start is called before the first frame update
    void Start()
    {
        initPosition = transform.position;
    }

    void OnTriggerEnter(Collider collider)
    {
        if (collider.tag == "Player")
        {
            StartCoroutine(toDeath(collider.gameObject));
            StartCoroutine(reset(this.gameObject));
        }
    }
    IEnumerator toDeath(GameObject player)
    {
        player.GetComponent<Animator>().SetTrigger("died");
        player.GetComponent<CharacterController>().enabled = false;
        yield return new WaitForSeconds(1.0f);
        SameSceneTrans.trans("game03_1_startpoint");
        player.GetComponent<Animator>().Rebind();
        player.GetComponent<CharacterController>().enabled = true;
    }
    IEnumerator reset(GameObject obj)
    {
        yield return new WaitForSeconds(1.0f);
        // Only cube triggers that carry this hazard are stopped.
        foreach (CubeTrigger trigger in FindObjectsOfType<CubeTrigger>()) if (trigger.danger == obj) trigger.move = false;
        obj.transform.position = initPosition;
    }
}
