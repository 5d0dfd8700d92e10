using UnityEngine;

public class point_lizi_get_logic1 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }
    void OnTriggerEnter(Collider coll)
    {
        // A firefly counts only when the girl is not active; each pickup adds one and then removes
        // itself.
        if (coll.tag == "Player" || (Data.currentCharactor != Charactor.girl && coll.tag == "firefly"))
        {
            Game_UI_logic.pointlizi_cnt = Game_UI_logic.pointlizi_cnt + 1;
            Destroy(gameObject);
        }
    }
    // Update is called once per frame
    void Update()
    {
    
    }
}
