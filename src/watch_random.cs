using UnityEngine;

public class watch_random : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject g1;
    public GameObject g2;
    void Start()
    {
        // The cast truncates: values below 1 choose g1 and the rest choose g2, so the odds are
        // roughly even.
        if ((int)Random.Range(0, 1.99f) == 0)
        {
            g1.SetActive(true);
            g2.SetActive(false);
        }
        else
        {
            g1.SetActive(false);
            g2.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
