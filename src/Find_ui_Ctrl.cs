using UnityEngine;
using UnityEngine.UI;

public class Find_ui_Ctrl : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // && binds tighter than ||, so the button is off when the girl has no particles, or
        // whenever the firefly skill is missing.
        if (Game_UI_logic.pointlizi_cnt == 0 && Data.currentCharactor == Charactor.girl || Game_UI_logic.skill_firefly_have == false )
        {
            gameObject.GetComponent<EasyButton>().enable = false;


        }
        else
        {
            gameObject.GetComponent<EasyButton>().enable = true;

        }
    }
}
