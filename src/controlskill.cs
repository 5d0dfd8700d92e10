using UnityEngine;

public class controlskill : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Grants the shadow skill whenever this object starts.
        Game_UI_logic.skill_shadow_have = true;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
