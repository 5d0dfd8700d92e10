using UnityEngine;

public class Find_ui_Q : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Checked every frame, so the button follows the shadow skill as soon as a pickup grants
        // it.
        if (Game_UI_logic.skill_shadow_have == false)
        {
            gameObject.GetComponent<EasyButton>().enable = false;


        }
        else
        {
            gameObject.GetComponent<EasyButton>().enable = true;

        }
    }
}
