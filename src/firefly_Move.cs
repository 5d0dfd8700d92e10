/*
 * Moves the firefly in two ways. When the firefly is the active character, Update reads UI floats
 * past a ±0.3 dead zone and lets held WASD keys overwrite them, then FixedUpdate adds that step to
 * the position. When the girl is active, LateUpdate eases the firefly toward the girl plus the
 * static distance offset. Update also sets faceToState from the sign of the step.
 */
using UnityEngine;

public class firefly_Move : MonoBehaviour
{
    public GameObject girl;
    public float deltaTime = 0.2f;
    public float flySpeed = 0.01f;
    public float moveSpeed = 1f;
    public Animator ani;
    public Animator girlAni;
    /// <summary>
    /// Shared with SameSceneTrans. Start takes it from the scene layout, and followGirl then sets
    /// its x sign from the girl's facing.
    /// </summary>
    public static Vector3 distance;
    float x, y;
    float defaultXPos;
    public void Start()
    {
        distance = this.transform.position - girl.transform.position;
        ani = this.GetComponent<Animator>();
        girlAni = girl.GetComponent<Animator>();
        defaultXPos = distance.x;
    }

    void FixedUpdate()
    {
        if(Data.currentCharactor==Charactor.firefly){
        fireflyMove(x,y);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Uses x from the previous frame, before it is recomputed below.
        if(x>0){
           playFacetoRightAni();
        }else if(x<0){
            playFacetoLeftAni();
        }
        // UI values pass through unscaled: 0.2 becomes 0, while 0.5 stays 0.5.
        if (Game_UI_logic.control_float_firefly_updown > 0.3f || Game_UI_logic.control_float_firefly_updown<-0.3f) {
            this.y = Game_UI_logic.control_float_firefly_updown;
        } else
        {
            this.y = 0;
        }
        if (Game_UI_logic.control_float_firefly_turn >0.3f || Game_UI_logic.control_float_firefly_turn<-0.3f)
        {
            this.x = Game_UI_logic.control_float_firefly_turn;
        }
        else this.x = 0;


        if (Input.GetKey(KeyCode.A))
        {
            HorizontalMove();
        }
        if (Input.GetKey(KeyCode.D))
        {
            HorizontalMove();
        }
        if (Input.GetKey(KeyCode.S))
        {
            VerticalMove();
        }
        if (Input.GetKey(KeyCode.W))
        {
            VerticalMove();
        }
        if (Input.GetKeyUp(KeyCode.A))
        {
            x = 0;
        }
        if (Input.GetKeyUp(KeyCode.D))
        {
            x = 0;
        }
        if (Input.GetKeyUp(KeyCode.W))
        {
            y = 0;
        }
        if (Input.GetKeyUp(KeyCode.S))
        {
            y = 0; 
        }
        

    }
    void VerticalMove()
    {
        // Scaled by frame time: an axis of 1, a 0.02 s frame and a moveSpeed of 1 give 0.02.
        this.y = Input.GetAxis("Vertical") * Time.deltaTime * moveSpeed;
    }
    void HorizontalMove()
    {
        this.x = Input.GetAxis("Horizontal")*Time.deltaTime *moveSpeed;
    }

    void LateUpdate()
    {
        if(Data.currentCharactor==Charactor.girl){
         followGirl();
        }
    }
    void followGirl()
    {
        //调整位置
        if (girlAni.GetFloat("animState") < 0.1f)//面向右侧
        {
            // An animState below 0.1 is girlControl's 0 (facing right), and 0.5 selects the other
            // side. The values 0.1, 0.3 and 0.9 keep the last offset.
            distance = new Vector3(-defaultXPos, distance.y, distance.z);
        }else if(girlAni.GetFloat("animState") > 0.4f && girlAni.GetFloat("animState") < 0.6f)//面向左侧
        {
            distance = new Vector3(defaultXPos, distance.y, distance.z);
        }
        Vector3 targetPos = girl.transform.position + distance;
        // Closes flySpeed × deltaTime of the gap each frame, which is 0.01 × 0.02 = 0.0002 with
        // the defaults.
        this.transform.position = Vector3.Lerp(this.transform.position, targetPos, flySpeed * Time.deltaTime);
    }
    void fireflyMove(float xSpeed,float ySpeed)
    {
        Vector3 newPosition = this.transform.position + new Vector3(xSpeed, ySpeed, 0);
        // Moves a tenth of the step each fixed update, so a step of 0.02 becomes 0.002.
        this.transform.position = Vector3.Lerp(this.transform.position, newPosition, 0.1f);
    }

    public void playFacetoLeftAni()
    {
        ani.SetInteger("faceToState", 0);
    }

    public void playFacetoRightAni()
    {
        ani.SetInteger("faceToState",1);
    }
}
