/*
 * Gathers this object's children, in hierarchy order, into a static array that Move reads. If more
 * than one WayPoints exists, the last one to run Awake replaces the array.
 */
using UnityEngine;

public class WayPoints : MonoBehaviour
{
    public static Transform[] wayPoints;
    private void Awake()
    {
        int count = transform.childCount;
        wayPoints = new Transform[count];
        for (int i = 0; i < count; i++)
        {
            wayPoints[i] = transform.GetChild(i);
        }
    }
}
