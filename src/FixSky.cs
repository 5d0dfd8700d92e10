/*
 * Keeps this object lined up horizontally with c, while its height and depth stay at their
 * starting values.
 */
using UnityEngine;

public class FixSky : MonoBehaviour
{
    private float py,pz;
    public GameObject c;

    void Start()
    {
        py = transform.position.y;
        pz = transform.position.z;
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// LateUpdate runs after all Update calls in the frame, so this reads c's x position after it
    /// has moved.
    /// </summary>
    void LateUpdate()
    {
       float px= c.transform.position.x;
        transform.position = new Vector3(px,py,pz);
    }

}
