/*
 * When an object tagged Player enters this trigger, it hides one and shows two; anything else
 * entering is ignored.
 */
using UnityEngine;

public class OBJFALSE : MonoBehaviour {
    public GameObject one;
    public GameObject two;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            one.SetActive(false);
            two.SetActive(true);
        }
    }
}
