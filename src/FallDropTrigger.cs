using UnityEngine;

/// <summary>
/// Logs Player-tagged entries. Start replaces any inspector-assigned drop with the first child.
/// </summary>
public class FallDropTrigger : MonoBehaviour
{
    public GameObject drop;  
    // Start is called before the first frame update
    void Start()
    {
        drop = gameObject.transform.GetChild(0).gameObject;
        UnityEngine.Debug.Log(drop.name);
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            UnityEngine.Debug.Log("ok");
        }
    }
}
