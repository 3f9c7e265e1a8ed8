using UnityEngine;

public class playfilm : MonoBehaviour
{
    public bool stay;

    public Animator asan;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnMouseDown()
    {
        if (stay == true)
        {
            asan.Play("open2");
        }
    }
    private void OnTriggerStay2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            print("ok");
            stay = true;
        }
    }
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            stay = false;
        }
    }
}
