using UnityEngine;

public class badend_ui : MonoBehaviour
{
    static bool getAllChip;
    // Start is called before the first frame update
    void Start()
    {
        // All five chips are required; missing any one disables both buttons below.
        getAllChip = (Game_UI_logic.chip01 && Game_UI_logic.chip02 && Game_UI_logic.chip03 && Game_UI_logic.chip04 && Game_UI_logic.chip05);
        if (getAllChip == false) {
            Debug.Log("therr");
            // Find returns null if these names change, and the next call then throws.
            GameObject.Find("Jump (2)").GetComponent<EasyButton>().enable = false;
            GameObject.Find("Jump (3)").GetComponent<EasyButton>().enable = false;
        }
    }
  
    // Update is called once per frame
    void Update()
    {
        
    }
}
