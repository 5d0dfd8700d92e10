using UnityEngine;
//关卡14的圣果
public class audio_eat_logic1 : MonoBehaviour
{

    private AudioSource mu1;
    bool justonce;
    // Start is called before the first frame update
    void Start()
    {
        mu1 = gameObject.GetComponent<AudioSource>();//挂载AudioSource  
    }
    void OnTriggerEnter(Collider coll)//OnTriggerEnter 可接触消失
    {
        // justonce makes the sound play once even if several colliders enter.
        if (justonce == false)
        {
            if (coll.tag == "Player" || (Data.currentCharactor != Charactor.girl && coll.tag == "firefly"))
            {
                justonce = true;
                mu1.Play();
                // Destruction is delayed 3 seconds so the clip has time to play.
                Object.Destroy(gameObject, 3);
            }
        }
    }
}
