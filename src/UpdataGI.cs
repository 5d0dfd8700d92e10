/*
 * Cycles the emission colour through every hue, stepping hue by 0.001 each frame and wrapping to 0
 * after it reaches 1.
 */
using UnityEngine;

public class UpdataGI : MonoBehaviour
{
    float tempTime = 0.001f;
    void Update()
    {
        if (tempTime < 1)
        {
            tempTime += 0.001f;
        }
        else
        {
            tempTime = 0;
        }
        gameObject.GetComponent<Renderer>().material.SetColor("_EmissionColor", Color.HSVToRGB(tempTime,1,2));
    }
}
