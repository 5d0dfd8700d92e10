/*
 * An empty component that adds no behaviour.
 */
using UnityEngine;
using UnityEngine.UI;
[AddComponentMenu("GameScripts/GetMapDetails")]
public class GetMapDetails : MonoBehaviour
{
}
