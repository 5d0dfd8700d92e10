/*
 * A hazard that kills any Player-tagged collider it touches. It plays her died trigger, then after
 * one second sends her to game03_start and rebinds the animator; her controller stays enabled
 * throughout. After the same delay, it stops each CubeTrigger whose danger is this object and puts
 * this object back at its start position.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class girl_death3_2 : MonoBehaviour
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
        
        yield return new WaitForSeconds(1.0f);
        SameSceneTrans.trans("game03_start");
        player.GetComponent<Animator>().Rebind();
    }
    IEnumerator reset(GameObject obj)
    {
        yield return new WaitForSeconds(1.0f);
        // Matching on danger limits the stop to cube triggers that carry this hazard.
        foreach (CubeTrigger trigger in FindObjectsOfType<CubeTrigger>()) if (trigger.danger == obj) trigger.move = false;
        obj.transform.position = initPosition;
    }
}
