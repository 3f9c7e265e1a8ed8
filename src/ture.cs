using UnityEngine;

public class ture : MonoBehaviour
{
    public Animator door;
    private AudioSource dor;
    public AudioClip dr;
    public GameObject H2;
    // Start is called before the first frame update
    void Start()
    {
       dor = GetComponent<AudioSource>(); 
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            dor.Play();
            door.Play("door");
            H2.SetActive(true);
        }
    }
}
