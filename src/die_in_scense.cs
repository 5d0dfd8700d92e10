/*
 * Kill zone. A boyplayer collider at once reloads die_return_scense_name through the loading
 * scene. Player or firefly colliders play the sound, set the died animation trigger, disable their
 * controller and reload after 1.5 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class die_in_scense : MonoBehaviour
{
    // Start is called before the first frame update
    public string die_return_scense_name = "";
    AudioSource a1;
    void Start()
    {
        a1 = GetComponent<AudioSource>();
    }
    void die()
    {
        Globe.loadName = die_return_scense_name;
        SceneManager.LoadScene("load_scenes");
    }
    IEnumerator toDeath(GameObject player)
    {
        player.GetComponent<Animator>().SetTrigger("died");
        player.GetComponent<CharacterController>().enabled = false;
        yield return new WaitForSeconds(1.5f);
        // die() only requests the scene load, so the lines after it still run in this frame,
        // restoring the animator, the died flag and the controller.
        die();
        player.GetComponent<Animator>().Rebind();
        NewGirlControl.died = false;
        player.GetComponent<CharacterController>().enabled = true;
    }

    void OnTriggerEnter(Collider collider)
    {
        if (collider.tag == "boyplayer")
        {
            die();
        }
        if (collider.tag == "Player" || collider.tag == "firefly")
        {
            a1.Play();
            StartCoroutine(toDeath(collider.gameObject));
        }
    }
}
