/*
 * Every frame, while the timeline plays, this disables the MainCamera-tagged camera and freezes
 * time; otherwise it re-enables that camera and sets the time scale back to 1.
 */
using UnityEngine;
using UnityEngine.Playables;

public class controlcamera : MonoBehaviour
{
    public PlayableDirector sceneTimeline;

    // Update is called once per frame
    void Update()
    {
        if (sceneTimeline.state == PlayState.Playing)
        {

            GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>().enabled = false;
            Time.timeScale = 0;
        }
        else {
            GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>().enabled = true;
            // This is forced on every frame the timeline is not playing, so any other pause gets
            // overridden.
            Time.timeScale = 1;
        }
    }
}
