/*
 * Bounces a Text's font size when its displayed number changes or LeftAlt is pressed. The size
 * grows by one per frame to maxx, drops to minn, and then the new number becomes the baseline. The
 * text must parse as an int, or int.Parse throws FormatException.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_text_big_small_logic : MonoBehaviour
{
    public int maxx=48;
    public int minn=35;
    private Text soccer;
    int soccer_now;
    private int flag1;
    // Start is called before the first frame update
    void Start()
    {
        soccer = gameObject.GetComponent<Text>();
        soccer_now = int.Parse(soccer.text);
    }

    // Update is called once per frame
    void Update()
    {
        // && binds tighter than ||, so LeftAlt restarts the growing phase even mid-animation,
        // while a number change only starts one when idle.
        if (int.Parse(soccer.text) != soccer_now && flag1 == 0 || Input.GetKeyDown(KeyCode.LeftAlt))
        {
            flag1 = 1;
        }
        if (soccer.fontSize < maxx && flag1 == 1)
        {
            // With the defaults, growing from 35 to 48 takes 13 frames, and shrinking back takes
            // 13 more.
            soccer.fontSize++;
        }
        if (soccer.fontSize >= maxx && flag1 == 1)
        {
            flag1 = 2;
        }
        if (soccer.fontSize > minn && flag1 == 2)
        {

            soccer.fontSize--;
        }
        if (soccer.fontSize == minn && flag1 == 2)
        {
            flag1 = 3;
        }
        if (flag1 == 3)
        {
            // Rebasing here stops the same number from triggering the pulse again.
            soccer_now = int.Parse(soccer.text);
            flag1 = 0;
        }
    }
}
