/*
 * Raises this object by speed units per frame, not per second, until its y reaches that of transf.
 */
using UnityEngine;

public class text_logic : MonoBehaviour
{
    public Transform transf;
    public float speed = 10;
    void Update()
    {
       if (this.transform.position.y < transf.position.y)
        {
            this.transform.position += Vector3.up * speed;
        }
    }
}
