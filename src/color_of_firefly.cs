using UnityEngine;


/// <summary>
/// Holds a renderer, a colour and a flag, but has no behaviour.
/// </summary>
public class color_of_firefly : MonoBehaviour
{
    SpriteRenderer p1;
    Color start;
    private int flag;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
