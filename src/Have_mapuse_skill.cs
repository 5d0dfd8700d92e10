using UnityEngine;

public class Have_mapuse_skill : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Any scene holding this object grants map use, whatever the chosen difficulty.
        Game_UI_logic.skill_map_use = true;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
