/*
 * A collectible for chip02. It removes itself at Start if already collected, otherwise it sets the
 * flag and destroys itself when a Player-tagged collider enters.
 */
using UnityEngine;

public class chip02_get_logic : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        if (Game_UI_logic.chip02)
        {
            Destroy(gameObject);
            
        }
    }

    private void OnTriggerEnter(Collider coll)
    {
        if (coll.tag == "Player")
        {
            Game_UI_logic.chip02 = true;
            Destroy(this.gameObject);
        }
    }
}
