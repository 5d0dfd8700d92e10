/*
 * Teleports the objects named girl and firefly to a named BornPoint entry, placing the firefly at
 * firefly_Move's shared offset.
 */
using UnityEngine;

public class SameSceneTrans : ScriptableObject
{
    public static void trans(string point)
    {
        GameObject girl = GameObject.Find("girl");
        GameObject firefly = GameObject.Find("firefly");
        CharacterController cc = girl.GetComponent<CharacterController>();
        // Disabled so that the controller does not override the Transform write.
        cc.enabled = false;
        girl.GetComponent<Transform>().position = BornPoint.point[point];
        firefly.GetComponent<Transform>().position = BornPoint.point[point] + firefly_Move.distance;
        cc.enabled = true;
    }
}
