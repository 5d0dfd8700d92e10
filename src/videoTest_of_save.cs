using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

public class videoTest_of_save : MonoBehaviour
{
    public VideoPlayer videoObj;
    public Canvas canvas;
    bool played;
    // Start is called before the first frame update
    void Start()
    {
        videoObj.Play();

    }

    // Update is called once per frame

    void Update()
    {
        if (videoObj.isPlaying)
        {
            played = true;
        }
        // The canvas appears only after playback has started and then stopped, never before the
        // video begins.
        if(!videoObj.isPlaying && played)
        {
            canvas.enabled = true;
        }
    }
}
