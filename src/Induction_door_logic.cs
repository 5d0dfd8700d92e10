/*
 * Runs a sliding door. A Player-tagged collider entering the trigger shows the qipao001 bubble and
 * arms the door. Pressing F then raises the door in FixedUpdate, and game_02 loads once the door
 * passes y = 1. Leaving the trigger lowers the door back to y = -0.33. Update hides the sprite
 * while the girl is the current character and shows it again for the boy.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Induction_door_logic : MonoBehaviour
{
    // Start is called before the first frame update
    public static float speed_of_door = 0.02f;
    /// <summary>
    /// Set once from speed_of_door when the component is created, so later changes to the static
    /// speed do not change this step.
    /// </summary>
    Vector3 v1 = new Vector3(0, speed_of_door, 0);
    AudioSource mu1_open;
    AudioSource mu2_close;
    GameObject ga1;

    Transform tr1;

    private bool doorkeep;
    private bool dooropenflag;
    private bool doorcloseflag;
    /// <summary>
    /// Records that the sprite is hidden for the girl, so the renderer is switched only when the
    /// character changes rather than every frame.
    /// </summary>
    private bool flag001=false;
    void Start()
    {
        tr1 = GameObject.Find("Induction_door_self").GetComponent<Transform>();
        mu1_open = GameObject.Find("music_close").GetComponent<AudioSource>();
        mu2_close = GameObject.Find("music_open").GetComponent<AudioSource>();
        ga1 = GameObject.Find("Induction_door_self");
    }

    void dooropen()
    {
        if (tr1.position.y < 1)
        {
            tr1.position += v1;
        }
        // At 0.02 units per physics step, a door starting at y = -0.33 needs 67 steps to pass 1
        // (1.33 / 0.02 = 66.5).
        if (tr1.position.y > 1)
        {
            SceneManager.LoadScene("game_02");

            dooropenflag = false;

        }
    }

    void doorclose()
    {
        if (tr1.position.y > -0.33)
        {
            tr1.position -= v1;
        }
        if (tr1.position.y < -0.33)
        {
            doorcloseflag = false;
        }
    }
    void FixedUpdate()
    {
        if (dooropenflag)
        {
            dooropen();
        }
        if (doorcloseflag)
        {
            doorclose();
        }
    }
    void Update()
    {
        
        if(Data.currentCharactor == Charactor.boy && flag001 == true)
        {
            GetComponent<SpriteRenderer>().enabled = true;
            flag001 = false;
        }
        if (Data.currentCharactor == Charactor.girl && flag001 == false)
        {
            GetComponent<SpriteRenderer>().enabled = false;
            flag001 = true;
        }
        if (doorkeep && Input.GetKeyDown(KeyCode.F))
        {
            mu1_open.Play();
            dooropenflag = true;

        }

    }
    void OnTriggerEnter(Collider coll)
    {
        if (coll.gameObject.tag == "Player")
        {
            GameObject.Find("qipao001").GetComponent<SpriteRenderer>().enabled = true;
            doorkeep = true;
            doorcloseflag = false;
        }
    }
    void OnTriggerExit(Collider coll)
    {
        if (coll.gameObject.tag == "Player")
        {
            GameObject.Find("qipao001").GetComponent<SpriteRenderer>().enabled = false;

            mu2_close.Play();

            doorkeep = false;
            doorcloseflag = true;

        }
    }
}
