/*
 * Sliding door for the friendly door. The Player entering shows and animates the qipao001 bubble
 * and arms the door, and F starts the opening. Leaving turns the bubble off, sets its animator's
 * enter trigger and lowers the door to y = -0.33. Unlike the induction door, the load of game_02
 * is issued from FixedUpdate on the first step with the open flag set, not after the door reaches
 * the top.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class friendly_door_logic : MonoBehaviour
{
    // Start is called before the first frame update
    public static float speed_of_door = 0.02f;
    Vector3 v1 = new Vector3(0, speed_of_door, 0);
    AudioSource mu1_open;
    AudioSource mu2_close;
    GameObject ga1;

    Transform tr1;
    Animator animator;

    private bool doorkeep;
    private bool dooropenflag;
    private bool doorcloseflag;
    private bool opened;
    void Start()
    {
        animator = GameObject.Find("qipao001").GetComponent<Animator>();
        tr1 = GameObject.Find("door").GetComponent<Transform>();
        mu1_open = GameObject.Find("music_close").GetComponent<AudioSource>();
        mu2_close = GameObject.Find("music_open").GetComponent<AudioSource>();
        ga1 = GameObject.Find("friendly_door_self");
    }

    void dooropen()
    {
        if (tr1.position.y < 1)
        {
            Debug.Log(tr1.position.y);
            tr1.position += v1;
        }
        if (tr1.position.y > 1)
        {
            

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
            // This runs on every step while opening, straight after the first dooropen move, so
            // the scene request comes long before tr1 reaches y = 1.
            SceneManager.LoadScene("game_02");
            opened = true;
        }
        if (doorcloseflag)
        {
            doorclose();
        }
    }
    void Update()
    {
        
        if ( doorkeep&&Input.GetKeyDown(KeyCode.F))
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
            // The null check lets the bubble show even when qipao001 has no Animator component.
            if (animator !=null)
            {
                animator.enabled = true;
            }
            doorkeep = true;
            doorcloseflag = false;
        }
    }
    void OnTriggerExit(Collider coll)
    {
        if (coll.gameObject.tag == "Player")
        {
            GameObject.Find("qipao001").GetComponent<SpriteRenderer>().enabled = false;
            if (animator != null)
            {
                animator.enabled = false;
                animator.SetTrigger("enter");
            }
            // The close sound plays only if an opening has started in this scene instance, because
            // opened is never set back to false.
            if (opened)
            {
                mu2_close.Play();
            }
            
            doorkeep = false;
            doorcloseflag = true;

        }
    }
}
