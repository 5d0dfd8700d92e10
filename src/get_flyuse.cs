using UnityEngine;

/// <summary>
/// Firefly skill pickup; it removes itself on load once the skill is already owned.
/// </summary>
public class get_flyuse : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        if(Game_UI_logic.skill_firefly_have)
        {
            Destroy(gameObject);
        }
    }

   private void OnTriggerEnter(Collider coll) {
       if(coll.tag=="Player")
       {
           Game_UI_logic.skill_firefly_have = true;
           Destroy(gameObject);
       }
   }
}
