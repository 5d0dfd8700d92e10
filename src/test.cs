/*
 * Empty component shown under GameScripts/test in the Add Component menu.
 */
using UnityEngine;

[AddComponentMenu("GameScripts/test")]
public class test : MonoBehaviour
{
    
}
