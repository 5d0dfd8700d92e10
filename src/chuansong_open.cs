/*
 * Activates g1 when a Player- or firefly-tagged collider enters the trigger, except when the
 * difficulty value diff_div is 1.
 */
using UnityEngine;

public class chuansong_open : MonoBehaviour
{
    public GameObject g1;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    void OnTriggerEnter(Collider collider)
    {
        if (Game_UI_logic.diff_div != 1)
        {
            if (collider.tag == "Player" || collider.tag == "firefly")
            {
                g1.SetActive(true);
            }
        }
      
    }
}
