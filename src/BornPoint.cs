/*
 * Static state that lasts across scene loads: named spawn positions, and the flag that spawners
 * read to pick an entrance.
 */
using System.Collections.Generic;
using UnityEngine;

public class BornPoint
{
    public static Dictionary<string, Vector3> point = new Dictionary<string, Vector3>();
    public static transFlag transFlag = transFlag.game01to02;
}
