/*
 * The public Quit method closes the running application through Application.Quit.
 */
using UnityEngine;

public class gameout : MonoBehaviour
{
    public void Quit()
    {
        Application.Quit();
    }
}
