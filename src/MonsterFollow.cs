using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MonsterFollow : MonoBehaviour
{
    CharacterController cc;
    public GameObject player;
    public static Vector3 MonsterSpeed;
    public Vector3 Speed;
    public float DeathDistance;
    public Light l;

    // Start is called before the first frame update
    void Start()
    {
        cc=GetComponent<CharacterController>();
        l.intensity=0;
        // The inspector Speed seeds the shared static value, which MonsterChangeSpeed triggers
        // later alter for all monsters.
        MonsterSpeed=Speed;
    }

    // Update is called once per frame
    void Update()
    {
        Speed=MonsterSpeed;
        // Speed is applied as a displacement per frame, with no deltaTime scaling.
        cc.Move(Speed);
        Vector3 pos=transform.position;
        Debug.DrawLine(pos,new Vector3(pos.x+DeathDistance,pos.y),Color.red);
        Vector3 dis=player.transform.position-transform.position;
        // The light brightens with horizontal gap. With DeathDistance 5, a gap of 5 gives 0.5, and
        // it is capped at 1 from a gap of 10.
        l.intensity=Mathf.Min(Mathf.Abs(dis.x)/(DeathDistance+5),1);
        //check if the player is killed
        if (dis.magnitude<DeathDistance)
        {
            //stop moving
            Speed=Vector3.zero;
            enabled=false;
            //play animation and kill the player
            StartCoroutine(CatchByMonster(player));
        }
    }
    
    IEnumerator CatchByMonster(GameObject player)
    {
        player.GetComponent<Animator>().SetTrigger("died");
        player.GetComponent<CharacterController>().enabled=false;
        yield return new WaitForSeconds(1.0f); //wait kill animation
        Globe.loadName="Egg_02";
        SceneManager.LoadScene("load_scenes");
    }
}
