using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// On medium or hard difficulty, swaps the background for div_have; both objects must be active
/// when the scene starts, or Find returns null.
/// </summary>
public class control_diff_div : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        if(Game_UI_logic.diff_div==2|| Game_UI_logic.diff_div == 3)
        {
            GameObject.Find("Background_for_div").SetActive(false);
            GameObject.Find("div_have").SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
