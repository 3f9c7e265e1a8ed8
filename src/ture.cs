using UnityEngine;

public class ture : MonoBehaviour
{
    public Animator door;
    private AudioSource doorAudio;
    public AudioClip dr;
    public GameObject H2;
    // Start is called before the first frame update
    void Start()
    {
       doorAudio = GetComponent<AudioSource>(); 
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            doorAudio.Play();
            door.Play("door");
            H2.SetActive(true);
        }
    }
}
