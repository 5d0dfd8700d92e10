using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Warns that there is not enough light to change form while the count is 0.
/// </summary>
public class talteria_uitip_logic : MonoBehaviour//提示ui
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(Game_UI_logic.pointlizi_cnt==0)
        {
            gameObject.GetComponent<Text>().text="萤火之光不足 无法切换状态";
            
        }
            
        else{gameObject.GetComponent<Text>().text="";}
    }
}
