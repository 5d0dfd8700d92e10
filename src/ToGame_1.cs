/*
 * An empty component with no behaviour.
 */
using UnityEngine;
[AddComponentMenu("GameScripts/ToGame_1")]
public class ToGame_1 : MonoBehaviour
{
}
