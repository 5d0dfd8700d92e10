using UnityEngine;

/// <summary>
/// Logs Player-tagged entries. Start replaces any inspector-assigned drop.
/// </summary>
public class FallDropTrigger : MonoBehaviour
{
    public GameObject drop;  
    // Start is called before the first frame update
    void Start()
    {
        drop = gameObject.GetComponentInChildren<Transform>().gameObject;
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
