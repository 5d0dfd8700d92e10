using UnityEngine;

/// <summary>
/// Switches the status icon to match the current form; for any other character value the last state
/// is kept.
/// </summary>
public class UI_change_logic : MonoBehaviour
{
    public GameObject normal;
    public GameObject firefly;
    private bool flag;//判断是不是在用萤火虫
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    //根据环境去渲染UI状态图
    void Update()
    {
        if (Data.currentCharactor == Charactor.firefly)
        {
            normal.SetActive(false);
            firefly.SetActive(true);
            flag = true;
        }

        if (Data.currentCharactor == Charactor.girl)
        {
            normal.SetActive(true);
            firefly.SetActive(false);
            flag = false;
        }
    }
}
