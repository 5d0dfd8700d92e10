/*
 * StartEvent sets the shared static flag bofang to 1 for other code to read.
 */
using UnityEngine;

public class gamestart : MonoBehaviour
{
    public static  int bofang;
    public void StartEvent()
    {
        bofang=1;
    }
}
