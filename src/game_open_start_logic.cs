using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class game_open_start_logic : MonoBehaviour
{
    

    // Start is called before the first frame update
    void Start()
    {
        // With no pending scene, "start" is queued only while game_open_first is false; afterwards
        // loadName stays null.
        if (Globe.loadName == null)
        {
            if (Game_UI_logic.game_open_first == false)
            {
                Globe.loadName = "start";
            }
            else
            {

            }
            Game_UI_logic.game_open_first = true;
        }
        
    }

    // Update is called once per frame
    void Update()
    {
    }
}
