using UnityEngine;

public class sew : MonoBehaviour
{
    public bool ss;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            ss = true;
            print("ok");
        }
        
    }
}
