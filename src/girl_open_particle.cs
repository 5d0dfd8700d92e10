/*
 * Animates two marker objects between this object and fly_tr as the character switches. In girl
 * mode, flytofly slides down toward start and girltofly is parked on this object. In firefly mode,
 * flytofly is pinned at fly_tr and girltofly climbs toward end.
 */
using UnityEngine;

public class girl_open_particle : MonoBehaviour//圆的动画逻辑
{
    public GameObject g1;
    public GameObject g2;
    public GameObject girltofly;
    public GameObject flytofly;
    public Transform fly_tr;
    private Transform tr2,tr2fly;
    private Vector3 start, end, temp;
    private bool flag;
    // Start is called before the first frame update
    void Start()
    {
        tr2fly = flytofly.GetComponent<Transform>();
        tr2 = girltofly.GetComponent<Transform>();
        // start and end are captured once here, so later moves of either transform do not change
        // the stop heights.
        start = girltofly.GetComponent<Transform>().position;
        tr2.position = start;
        end = fly_tr.position;
        temp = end - start;
    }

    // Update is called once per frame
    void Update()
    {
        if (Data.currentCharactor == Charactor.girl)
        {
            g1.SetActive(true);
            g2.SetActive(true);
            girltofly.SetActive(false);
            flytofly.SetActive(true);
            if (tr2fly.position.y > start.y)
            {
                // Each frame moves 2% of temp, so a full temp takes about 50 frames. temp here is
                // whatever firefly mode last set, or end - start if the firefly was never used.
                tr2fly.position -= 0.02f * temp;
            }
            tr2.position = gameObject.GetComponent<Transform>().position;
        }
        else
        {
            // Recomputed every frame, so the climb follows fly_tr's current position relative to
            // this object.
            temp = fly_tr.position - gameObject.GetComponent<Transform>().position;
            tr2fly.position = fly_tr.position;
            flytofly.SetActive(false);
            girltofly.SetActive(true);
            // Stops once the y reaches end.y, taken from fly_tr at Start rather than its current
            // height.
            if (tr2.position.y < end.y)
            {
                tr2.position += 0.02f * temp;
            }
            g1.SetActive(false);
            g2.SetActive(false);
        }
    }
}
