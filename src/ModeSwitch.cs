/*
 * Switches between transfer mode and map mode by matching the button text against the two labels,
 * then updates both the label and callMap.mode. If the text matches neither label, nothing
 * changes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
[AddComponentMenu("GameScripts/ModeSwitch")]
public class ModeSwitch : MonoBehaviour
{
    string trans = "传送模式";
    string map = "地图模式";
    public Text txt;
    public Animator swtAni;
    public void Switch()//点击切换按钮
    {
        if (txt.text == trans)
        {
            txt.text = map;
            callMap.mode = model.map;
        }
        else if (txt.text == map)
        {
            txt.text = trans;
            callMap.mode = model.trans;
        }
    }
}
