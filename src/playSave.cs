/*
 * play starts the SaveAnimation clip on the assigned Animation.
 */
using UnityEngine;

[AddComponentMenu("GameScripts/playSave")]
public class playSave : MonoBehaviour
{
    public Animation ani;
    public void play()
    {
        ani.Play("SaveAnimation");
    }
}
