using UnityEngine;

public class audio_wolk_logic : MonoBehaviour
{
    private AudioSource mu1;
    // Start is called before the first frame update
    void Start()
    {
        mu1 = gameObject.GetComponent<AudioSource>();//挂载AudioSource  
    }

    // Update is called once per frame
    void Update()
    {
        
        // Footsteps play for any character but the firefly.
        if (Data.currentCharactor != Charactor.firefly) {
            // Pressing A or D starts the clip; releasing either stops it, even if the other is
            // held.
            if (Input.GetKeyDown(KeyCode.A) || Input.GetKeyDown(KeyCode.D)) {
                    mu1.Play();
            }else if (Input.GetKeyUp(KeyCode.A) || Input.GetKeyUp(KeyCode.D))
            {
                mu1.Stop();

            }
        }
        
    }
}
