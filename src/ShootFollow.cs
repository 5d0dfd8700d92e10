using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShootFollow : MonoBehaviour
{
    public GameObject bullet;
    public Transform player;
    public float speed;  //子弹开枪速度
    public float triggerDistance;  //子弹开枪和人之间的距离
    public float interval;   //子弹开枪是间隔时间
    private bool shooting = false;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (!shooting && (transform.position - player.position).magnitude < triggerDistance)  //通过角色和枪之间的距离来控制开枪
        {
            StartCoroutine(Shoot(bullet));
        }
    }

    IEnumerator Shoot(GameObject bullet)   //开枪
    {
        // The flag stays true for interval seconds, so Update runs at most one Shoot at a time.
        shooting = true;
        // The bullet is spawned as a child of the gun's transform.
        Instantiate(bullet,transform);
        yield return new WaitForSeconds(interval);  //开枪间隔
        shooting = false;
    }
}
