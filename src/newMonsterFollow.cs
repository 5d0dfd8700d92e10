using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class newMonsterFollow : MonoBehaviour
{  
    public Rigidbody rb;
	private GameObject player;   //追踪玩家的移动
    private CharacterController cc;  //玩家角色控制器
    private Transform pos;   //玩家位置
    public float speed;
    public float deathDistance;    //怪物和玩家碰撞距离设置
    private Vector3 dir;     //怪物移动方向
    
    // Start is called before the first frame update
    void Start()
    {
        // Requires an object tagged Player to exist when this starts.
        player = GameObject.FindWithTag("Player");  //获取玩家角色属性
        cc = player.GetComponent<CharacterController>();  //获取玩家角色控制器参数
        pos = GameObject.FindWithTag("Player").GetComponent<Transform>(); //获取玩家物体移动参数
    }

    // Update is called once per frame
    void Update()
    {
        // Recomputed every frame so the monster homes straight toward the player's current
        // position.
        dir = pos.position - transform.position; //怪物向量方向设置为玩家位置减去怪物本身的位置
		
        if (dir.magnitude < deathDistance && cc.enabled)    //判定玩家和怪物的碰撞
        {

            //设置玩家死亡判定变成IEnumerator的形式
            StartCoroutine(CatchByMonster(player));
        }
        // Velocity is set directly in units per second along dir. A zero dir gives zero velocity.
        rb.velocity = dir.normalized * speed;   //调用刚体参数，设置怪物的移动速度
    }
    
    //玩家死亡处理
    IEnumerator CatchByMonster(GameObject player)
    {
        player.GetComponent<Animator>().SetTrigger("died");   //怪物杀死人以后，角色会死亡
        player.GetComponent<CharacterController>().enabled=false;  //怪物杀死人以后，玩家的角色会取消对相关指令的接受
        yield return new WaitForSeconds(1.0f); 
        // Loads game_5_1 directly, whereas MonsterFollow goes through load_scenes.
        SceneManager.LoadScene("game_5_1");
    }
}
