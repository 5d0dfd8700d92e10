using UnityEngine;

public class hava_jump_twice_skill : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Any scene holding this object grants double jump, whatever the chosen difficulty.
        Game_UI_logic.skill_jump_double = true;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
