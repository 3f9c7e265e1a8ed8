using UnityEngine;

public class sendbool : MonoBehaviour
{
    public bool[] position;
    public int pos;
    public int number;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            pos = number;
            PlayerPrefs.SetInt("reza",pos);
        }
    }
}
