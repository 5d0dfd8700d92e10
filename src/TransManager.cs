/*
 * Adds nothing to LoadScene beyond what it inherits.
 */
using UnityEngine;
using UnityEngine.UI;
[AddComponentMenu("GameScripts/TransManager")]
public class TransManager : LoadScene
{ }
