/*
 * Each frame, shows g1 and g2 only while the firefly is the current character. It hides the
 * cntvalue_zero pair only when the budget is 0 and the girl is active.
 */
using UnityEngine;

public class firefly_open_particle : MonoBehaviour
{
    public GameObject g1;
    public GameObject g2;
    public GameObject cntvalue_zero;
    public GameObject cntvalue_zero2;
    private bool flag;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // While already the firefly, the pair stays visible even at count 0, because the switch
        // has been paid for.
        if (Game_UI_logic.pointlizi_cnt == 0&&Data.currentCharactor!=Charactor.firefly)
        {
            cntvalue_zero.SetActive(false);
            cntvalue_zero2.SetActive(false);
        }
        else
        {
            cntvalue_zero.SetActive(true);
            cntvalue_zero2.SetActive(true);
        }
        if (Data.currentCharactor == Charactor.firefly)
        {
            g1.SetActive(true);
            g2.SetActive(true);
        }
        else
        {
            g1.SetActive(false);
            g2.SetActive(false);
        }
    }
}
