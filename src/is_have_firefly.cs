/*
 * Keeps g1 active exactly while skill_firefly_have is true. Start hides it before the first frame,
 * and Update keeps it in sync both ways.
 */
using UnityEngine;
using UnityEngine.UI;
public class is_have_firefly : MonoBehaviour
{
    public GameObject g1;
    void Start()
    {
        if(!Game_UI_logic.skill_firefly_have)
        g1.SetActive(false);
    }

    void Update()
    {
        if(!Game_UI_logic.skill_firefly_have)
        {g1.SetActive(false);}
        else
        {g1.SetActive(true);}
    }
}
