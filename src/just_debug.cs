using UnityEngine;

public class just_debug : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Logs the double jump flag once, when this object starts.
        Debug.Log(Game_UI_logic.skill_jump_double);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
