using UnityEngine;

public class point_lizi_get_logic : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }
    void OnTriggerEnter(Collider coll)
    {
        // The girl's own collider always collects; a firefly collects only while the girl is not
        // the current character.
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
