using UnityEngine;

public class audio_jump_logic : MonoBehaviour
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
        // GetKeyDown is true on the press frame only; the touch flag is reset only after a play.
        if (Input.GetKeyDown(KeyCode.Space) || Game_UI_logic.control_player_jump_audio==1) {
            // If the girl is not grounded, the touch flag stays at 1 until she lands.
            if (Data.currentCharactor == Charactor.girl && Girl.isgrounded)
            {
                mu1.Play();
                Game_UI_logic.control_player_jump_audio = -1;
            }
        }
    }
}
