using UnityEngine;

/// <summary>
/// Chip pickup; a chip already taken is removed when the scene loads again.
/// </summary>
public class chip01_get_logic : MonoBehaviour
{
    // Start is called before the first frame update

    void Start()
    {
        if (Game_UI_logic.chip01)
        {
            Destroy(gameObject);
            
        }
    }

    private void OnTriggerEnter(Collider coll)
    {
        if (coll.tag == "Player")
        {
            // Flag is set before destroying, and it stays set for the rest of the session.
            Game_UI_logic.chip01 = true;
            Destroy(gameObject);
        }
    }
}
