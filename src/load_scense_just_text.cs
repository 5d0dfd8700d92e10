/*
 * Fades a Text's alpha toward zero each physics step, and the object is destroyed 3 seconds after
 * Start.
 */
using UnityEngine;
using UnityEngine.UI;

//该脚本用于消失字体
public class load_scense_just_text : MonoBehaviour
{
    Color start_color=new Color(0f,1f,1f,1f);
    Color end_color=new Color(0f,1f,1f,0f);
    Text ui;
    // Start is called before the first frame update
    void Start()
    {
        ui = gameObject.GetComponent<Text>();
        Destroy(gameObject, 3.0f);
    }
    void Destroy_set()
    {
        ui.color = start_color;//重置颜色
        gameObject.SetActive(false);
    }
    private void FixedUpdate() {
        // Inside FixedUpdate, deltaTime is the fixed step. At 0.02 s, each step closes 1% of the
        // remaining gap, so alpha decays gradually and does not reach 0.
        ui.color = Color.Lerp(ui.color, end_color, 0.5f * Time.deltaTime);
    }
}
