/*
 * Pulses the object's scale once per trigger. flag1 runs 0 idle, 1 growing, 2 shrinking and 3
 * done, then back to 0. Each step adds or removes speed on all three axes.
 */
using UnityEngine;

public class UI_firefly_big_small_logic : MonoBehaviour//结束对话后捡萤火虫的提示字特效
{
    public float maxx=0.2f;
    public float minn=0.1f;
    public float speed = 0.01f;
    private Transform tr1;
    int soccer_now;
    private int flag1;
    Vector3 temp=new Vector3(1,1,1);
    // Start is called before the first frame update
    void Start()
    {
        tr1 = gameObject.GetComponent<Transform>();
    }

    void Update()
    {
        // A LeftAlt press is ignored while a pulse is running, and also when pointlizi_cnt is 0.
        if (flag1 == 0&& Input.GetKeyDown(KeyCode.LeftAlt)&& Game_UI_logic.pointlizi_cnt!=0)
        {
            flag1 = 1;
        }
        if (tr1.localScale.x < maxx && flag1 == 1) {
            // With the defaults 0.1 to 0.2 and speed 0.01, growing takes about 10 frames and
            // shrinking about 10 more.
            tr1.localScale =tr1.localScale+ temp*speed;
        }
        if (tr1.localScale.x >= maxx && flag1 == 1) {
            flag1 = 2;
        }
        if (tr1.localScale.x > minn && flag1 == 2) {
            tr1.localScale =tr1.localScale - temp*speed;
        }
        if (tr1.localScale.x <= minn && flag1 == 2) {
            flag1 = 3;
        }
        if (flag1 == 3)
        {
            flag1 = 0;
        }
    }
}
