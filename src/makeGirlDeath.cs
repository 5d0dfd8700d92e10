/*
 * On contact with a Player-tagged collider, plays its died trigger and disables its controller.
 * After 1.5 s it moves the collider to BornPoint.point[BornPostion], rebinds the Animator and
 * re-enables control.
 */
using System.Collections;
using UnityEngine;

public class makeGirlDeath : MonoBehaviour
{

    public string BornPostion;
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            // The static died flag stops a second touch from starting another respawn until this
            // one ends.
            if (NewGirlControl.died == false)
            {
                NewGirlControl.died = true;
                StartCoroutine(toDeath(other.gameObject));
            }

        }
    }

    IEnumerator toDeath(GameObject player)
    {
        player.GetComponent<Animator>().SetTrigger("died");
        player.GetComponent<CharacterController>().enabled = false;
        yield return new WaitForSeconds(1.5f);
        player.transform.position = BornPoint.point[BornPostion];
        player.GetComponent<Animator>().Rebind();
        NewGirlControl.died = false;
        player.GetComponent<CharacterController>().enabled = true;
    }
}
