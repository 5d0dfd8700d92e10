/*
 * Plays this object's sound when a Player-tagged collider enters the trigger. When the firefly is
 * the current character and a firefly-tagged collider enters, it also lowers pointlizi_cnt by one,
 * never below zero, and plays the sound.
 */
using UnityEngine;

public class audio_die_logic : MonoBehaviour
{

    private AudioSource mu1;
    bool justonce;
    // Start is called before the first frame update
    void Start()
    {
        mu1 = gameObject.GetComponent<AudioSource>();//挂载AudioSource  
    }

    void OnTriggerEnter(Collider coll) {
        if (coll.tag == "Player") {
            mu1.Play();
        }
        if (Data.currentCharactor == Charactor.firefly) {
            if (coll.tag == "firefly")
            {
                if(Game_UI_logic.pointlizi_cnt>0)
                    Game_UI_logic.pointlizi_cnt -= 1;
                mu1.Play();

            }
        }
    }
}
