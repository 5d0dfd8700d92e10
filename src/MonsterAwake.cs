/*
 * On any trigger entry, this enables the monster's newMonsterFollow chase, turns off the girl's
 * NewGirl input and attaches autoMove2 to her.
 */
using UnityEngine;

public class MonsterAwake : MonoBehaviour
{
    public GameObject mon;
    private GameObject p;
    void OnTriggerEnter(Collider other)
    {
        mon.GetComponent<newMonsterFollow>().enabled = true;
        p=GameObject.Find("girl");
        p.GetComponent<NewGirl>().enabled=false;
        p.AddComponent<autoMove2>();
    }
}
