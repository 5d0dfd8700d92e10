using UnityEngine.UI;
using UnityEngine;

public class talteria_time
{
    public static int time = 0;
}


public class game_spend_time : MonoBehaviour
{
    // Start is called before the first frame update
    Text txt1;
    int flag = 0;
    void Start()
    {
        txt1 = gameObject.GetComponent<Text>();
    }
    string change_time()
    {
        // Treats 50 physics steps (the default 0.02 s timestep) as one second; for example, 180000
        // steps gives 1时0分0秒.
        int total = Game_UI_logic.time_save/50;
        int total_h = total/(60);
        int total_hh = total_h/(60);
        string temp = total_hh + "时" + total_h%(60) + "分"  + total%(60) + "秒";
        return temp;
    }
    void FixedUpdate()
    {
        Game_UI_logic.time_save++;
        txt1.text = change_time();
    }
    // Update is called once per frame
    void Update()
    {

    }
}
