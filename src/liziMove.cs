/*
 * Makes this object drift toward the Player-tagged object once it comes within distance, as long
 * as the active character is not the firefly. After it starts, it keeps following even if the
 * player moves away or switches to the firefly.
 */
using UnityEngine;

public class liziMove : MonoBehaviour
{
    public float speed = 1f;
    public float distance = 2f;
    private GameObject girl;
    private bool isMagnet = false;

    void Start()
    {
        girl = GameObject.FindGameObjectWithTag("Player");
    }

    // Update is called once per frame
    void Update()
    {
        if(girl == null)
        {
            // Looks for the player again each frame while none is found, since spawn scripts may
            // create the player after this object's Start.
            girl = GameObject.FindGameObjectWithTag("Player");
        }
    }
    void LateUpdate()
    {
        if(Data.currentCharactor != Charactor.firefly)
        {
            if(Vector3.Distance(transform.position,girl.transform.position) < distance)
            {
                // isMagnet is never set back to false, so following starts once and then lasts.
                isMagnet = true;
            }
        }
        if(isMagnet == true)
        {
            // MoveTowards moves at most speed × deltaTime per frame, 1 unit per second by default,
            // and never moves past the target.
            transform.position = Vector3.MoveTowards(transform.position,girl.transform.position,Time.deltaTime * speed);

        }
    }
}
