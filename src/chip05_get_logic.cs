using UnityEngine;

/// <summary>
/// Fifth chip pickup; it removes itself on load when already collected.
/// </summary>
public class chip05_get_logic : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        if (Game_UI_logic.chip05)
        {
            Destroy(gameObject);
            
        }
    }

    private void OnTriggerEnter(Collider coll)
    {
        if (coll.tag == "Player")
        {
            Game_UI_logic.chip05 = true;
            Destroy(gameObject);
        }
    }
}
