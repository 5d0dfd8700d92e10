using UnityEngine;

public class Find_ui_map : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Checked every frame, so the button follows the map use skill as soon as it changes.
        if (Game_UI_logic.skill_map_use == false)
        {
            gameObject.GetComponent<EasyButton>().enable = false;


        }
        else
        {
            gameObject.GetComponent<EasyButton>().enable = true;

        }
    }
}
