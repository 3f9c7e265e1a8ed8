/*
 * When the player enters this trigger, the se coroutine activates enamy4 and enamy5, waits half a
 * second, then deactivates this object so the trigger stops reacting.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class seda : MonoBehaviour {
    public GameObject enamy4;
    public GameObject enamy5;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public IEnumerator se()
    {
        enamy4.SetActive(true);
        enamy5.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        this.gameObject.SetActive(false);
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            StartCoroutine("se");
        }
    }
}
