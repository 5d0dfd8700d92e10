using UnityEngine;

public class Have_shadow_skill : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Any scene holding this object grants the shadow skill, which enables the Q button.
        Game_UI_logic.skill_shadow_have = true;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
