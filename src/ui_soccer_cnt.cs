using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the firefly light count, refreshed every frame.
/// </summary>
public class ui_soccer_cnt : MonoBehaviour
{
    GameObject ui_glz_cnt;//获取显示框
   
    // Update is called once per frame
    void Update()
    {
        gameObject.GetComponent<Text>().text = Game_UI_logic.pointlizi_cnt.ToString();
    }
}
