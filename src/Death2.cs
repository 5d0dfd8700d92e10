/*
 * Kills the player on contact and respawns them at BornPos after 1.5 seconds. The static
 * NewGirlControl.died flag blocks repeated triggers until the respawn is done.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Death2 : MonoBehaviour
{
  public  Vector3 BornPos;
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player"&&!NewGirlControl.died)
        {
            NewGirlControl.died = true;
            StartCoroutine(toDeath(other.gameObject));
            
        }
    }
    IEnumerator toDeath(GameObject player)
    {

        player.GetComponent<Animator>().SetTrigger("died");
        // A CharacterController that is enabled can overwrite a direct change to
        // transform.position. It is turned off here so the teleport below stays in place, and
        // turned back on last.
        player.GetComponent<CharacterController>().enabled = false;
        yield return new WaitForSeconds(1.5f);
        player.transform.position = BornPos;
        player.GetComponent<Animator>().Rebind();
        // The flag is cleared before the controller is turned back on, which re-arms this hazard.
        NewGirlControl.died = false;
        player.GetComponent<CharacterController>().enabled = true;
    }
}
