/*
 * Spawns a random prefab at this position every fps_time_creat physics steps. Each spawn flies
 * toward the Player's position at spawn time. Spawns go into a 1000-slot ring, and only the newest
 * all_cnt are kept. Objects leaving the window are destroyed. Spawning stops after 3000 steps, but
 * movement continues.
 */
using UnityEngine;

public class talteria_launch_logic : MonoBehaviour
{
    public GameObject[] creat_gameobject;
    private int length_creatobject;
    private Transform start_tr;
    private Vector3 start_pos;
    private Quaternion creat_Rolation;
    private Vector3 finall_pos;
    private Vector3 move_temp;
    private Transform point_tr;
    public int all_cnt = 7;
    public int fps_time_creat = 30;
    public float speed = 1.0f;
    
    GameObject[] new_gameObjects = new GameObject[1000];
    private Vector3[] temp_now= new Vector3[1000];
    private int gameobject_cnt = 0;
    private int begin = 0;
    private int timecnt=0;

    private int who_creat=0;
    // Start is called before the first frame update
    void Start()
    {
        start_tr = gameObject.GetComponent<Transform>();
        // FindGameObjectWithTag returns null when no Player-tagged object exists, and GetComponent
        // on it would throw.
        point_tr=GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>();
        
        start_pos = start_tr.position;
        length_creatobject = creat_gameobject.Length;
        finall_pos = point_tr.position;
        move_temp = finall_pos - start_pos;
        creat_Rolation = start_tr.rotation;
        // Slot 0's direction stays the zero vector, so this first instance stays put while being
        // iterated.
        new_gameObjects[0]=Instantiate(creat_gameobject[0], start_pos,Quaternion.identity);
    }

    GameObject Creat_gameobject_logic(GameObject ga1,Vector3 start_pos,Quaternion Rotation)
    {
        return Instantiate(ga1, start_pos,Rotation);
    }
    void Move_gameobject_logic(int cnt_now,Vector3 temp_now)
    {
        // The step is a fixed fraction of the original offset. For a 10-unit offset with speed 1,
        // that is 0.15 units per step, reaching the target in about 67 steps.
        new_gameObjects[cnt_now].GetComponent<Transform>().position+= speed*0.015f*temp_now;
    }
    private void FixedUpdate()
    {
        timecnt++;
        // With the default of 30, spawns happen at steps 30, 60 up to 2970, which is 99 in all.
        if (timecnt%fps_time_creat == 0&&timecnt<3000)
        {
            // When the counter reaches 999, it resets, and the increment below lands on slot 1.
            if (gameobject_cnt >= 999)
            { 
                gameobject_cnt = 0;
            }
            gameobject_cnt ++;
            who_creat = Random.Range(0, length_creatobject);
            new_gameObjects[gameobject_cnt] =Instantiate(creat_gameobject[who_creat], start_tr.position, Quaternion.identity);
            // With all_cnt 7, spawn 8 destroys slot 1 and sets begin to 2, leaving slots 2 to 8
            // alive.
            if (gameobject_cnt > all_cnt)
            {
                Destroy(new_gameObjects[gameobject_cnt-all_cnt]);
                begin = gameobject_cnt-all_cnt+1;
            }
            // The target is captured at spawn, so each object keeps heading where the player was.
            temp_now[gameobject_cnt] = point_tr.position - start_tr.position;
        }

        for (int i=begin;i <= gameobject_cnt;i++)
        {
            Move_gameobject_logic(i,temp_now[i]);
        }
        
    }
}
