using UnityEngine;

public class btnjump1 : MonoBehaviour
{
    public GameObject butten;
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
            butten.SetActive(true);
        }
    }
}
