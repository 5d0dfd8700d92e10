/*
 * A trigger that drops a hazard. When a Player-tagged collider enters, the hazard's sprite is
 * shown and Update starts moving it down each frame until it comes near aim.
 */
using UnityEngine;

public class CubeTrigger : MonoBehaviour
{
    public GameObject danger;
    public bool move;
    /// <summary>
    /// World units per frame, not per second. At 60 frames per second, 0.06 covers 3.6 units each
    /// second.
    /// </summary>
    public float speed = 0.06f;
    public Vector3 aim;

    private void Update()
    {
        if (move)
        {

            // Stops once the hazard is within 0.5 units of aim; Dangerdown still runs on that frame.
            if ((aim - danger.transform.position).magnitude < 0.5f)
            {
                move = false;
            }
            Dangerdown();
        }
    }
    private void OnTriggerEnter(Collider collider)
    {

        // Matches by tag. Entering the trigger again while the hazard is falling only sets move to
        // true again.
        if (collider.gameObject.tag == "Player")
        {

            danger.GetComponent<SpriteRenderer>().enabled = true;
            move = true;

        }
    }
    private void Dangerdown()
    {

        danger.GetComponent<Transform>().Translate(Vector3.down * speed, Space.World);
    }
}
