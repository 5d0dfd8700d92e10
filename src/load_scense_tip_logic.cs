/*
 * Widens the object by 0.8 on x every physics step, activates g1 after 0.3 s and destroys the
 * object after 3.5 s.
 */
using UnityEngine;

public class load_scense_tip_logic : MonoBehaviour
{
    private Transform tr1;
    public GameObject g1;
    Vector3 temp= new Vector3(0.8f,0,0);
   
    // Start is called before the first frame update
    void Start()
    {
        Destroy(gameObject, 3.5f);
        tr1 = gameObject.GetComponent<Transform>();
        // Invoke looks the method up by name, so the string must match "creat" exactly.
        Invoke("creat",0.3f);
    }
    void creat()
    {
        g1.SetActive(true);
    }
    
    void FixedUpdate()
    {
        tr1.localScale+=temp;
    }
}
