/*
 * Shows the icon for each collected chip. It only ever activates icons, so an icon stays visible
 * once its flag has been true.
 */
using UnityEngine;

public class UI_look_chip_logic : MonoBehaviour
{
    public GameObject chip01;
    public GameObject chip02;
    public GameObject chip03;
    public GameObject chip04;
    public GameObject chip05;
    // Start is called before the first frame update
    void Start()
    {
        // Start covers chips already collected when the scene loads, so icons show from the first
        // frame.
        if (Game_UI_logic.chip01)
        {
            chip01.SetActive(true);
        }
        if (Game_UI_logic.chip02)
        {
            chip02.SetActive(true);
        }
        if (Game_UI_logic.chip03)
        {
            chip03.SetActive(true);
        }
        if (Game_UI_logic.chip04)
        {
            chip04.SetActive(true);
        }
        if (Game_UI_logic.chip05)
        {
            chip05.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Repeating the checks each frame picks up chips collected later, either by a
        // chip*_get_logic trigger or by Game_UI_logic.Initial. Calling SetActive(true) on an
        // object that is already active leaves it active.
        if (Game_UI_logic.chip01)
        {
            chip01.SetActive(true);
        }
        if (Game_UI_logic.chip02)
        {
            chip02.SetActive(true);
        }
        if (Game_UI_logic.chip03)
        {
            chip03.SetActive(true);
        }
        if (Game_UI_logic.chip04)
        {
            chip04.SetActive(true);
        }
        if (Game_UI_logic.chip05)
        {
            chip05.SetActive(true);
        }
    }
}
