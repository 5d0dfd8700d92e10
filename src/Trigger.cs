using UnityEngine;

/// <summary>
/// Logs contact; OnTriggerStay writes a log entry on every physics step while overlapping.
/// </summary>
public class Trigger : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnTriggerEnter(Collider collider)
    {
        Debug.Log("开始接触");
    }
    private void OnTriggerExit(Collider collider)
    {
        Debug.Log("接触结束");
    }
    private void OnTriggerStay(Collider collider)
    {
        Debug.Log("接触持续中");
    }
}
