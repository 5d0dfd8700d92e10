using UnityEngine;

public class huazhi_change : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // When huazhi is 2, this object is removed as soon as it starts.
        if (Game_UI_logic.huazhi == 2)
        {
            Destroy(gameObject);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
