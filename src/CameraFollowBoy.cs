/*
 * While the timeline is playing, time is frozen. Otherwise the camera runs at normal speed, hides
 * the girl and eases toward the boy while keeping the offset it had at Start.
 */
using UnityEngine;
using UnityEngine.Playables;


[AddComponentMenu("GameScripts/CameraFollowBoy")]
public class CameraFollowBoy : MonoBehaviour
{
    public PlayableDirector pd;
    public GameObject girl;

    public float speed = 1f;

    Transform boyTrans;
    Vector3 distance;
    // Use this for initialization
    void Start()
    {
        boyTrans = GameObject.FindWithTag("boyplayer").GetComponent<Transform>();

        // The offset is taken once, so the camera keeps its starting position relative to the boy.
        distance = transform.position - boyTrans.position;
    }

    void LateUpdate()
    {
        if (pd.state != PlayState.Playing)
        {
            Time.timeScale = 1;
            girl.SetActive(false);
            Vector3 target = boyTrans.position + distance;
            // Lerp by speed*deltaTime covers a fraction of the remaining gap each frame: speed 1
            // at 60 fps covers about 1/60.
            transform.position = Vector3.Lerp(transform.position, target, speed * Time.deltaTime);
        }
        else
            Time.timeScale = 0;

    }
}
