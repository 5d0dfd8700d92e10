using UnityEngine;

public class Have_mapjump_skill : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Any scene holding this object grants map fly, whatever the chosen difficulty.
        Game_UI_logic.skill_map_fly = true;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
