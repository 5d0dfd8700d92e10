/*
 * Enables the two on-screen F buttons, found by the names F and F (1), while a Player, firefly or
 * boyplayer collider is inside the trigger, and disables them when it leaves.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class find_uiF : MonoBehaviour
{
    void OnTriggerEnter(Collider collider)
    {

        if (collider.tag == "Player" || collider.tag == "firefly" || collider.tag == "boyplayer")
        {

            GameObject.Find("F").GetComponent<EasyButton>().enable = true;
            GameObject.Find("F (1)").GetComponent<EasyButton>().enable = true;


        }
    }
    void OnTriggerExit(Collider collider)
    {

        if (collider.tag == "Player" || collider.tag == "firefly" || collider.tag == "boyplayer")
        {

            GameObject.Find("F").GetComponent<EasyButton>().enable = false;
            GameObject.Find("F (1)").GetComponent<EasyButton>().enable = false;

        }
    }
    
}
