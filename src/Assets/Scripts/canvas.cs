using UnityEngine;

public class canvas : MonoBehaviour
{
    public GameObject canvas1;

    // Start is called before the first frame update
    void Start()
    {
        // Hidden at start so it appears only once something activates it.
        canvas1.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
