/*
 * Each frame, enables the listed renderers only while the firefly is the active character.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class isAppear : MonoBehaviour
{
    public Renderer[] renderers;
    void Update()
    {
        foreach(Renderer r in renderers)
        {
            r.enabled = Data.currentCharactor == Charactor.firefly;
        }
    }
}
