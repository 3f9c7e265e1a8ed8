/*
 * When the player enters the trigger, cots13 plays "open", swaps ghofle for nextlevel and text for
 * text2, waits two seconds, deactivates this object, and saves NumberSave under "Save" if HaveSave
 * is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class cot13 : MonoBehaviour {
    public Animator open;
    public int NumberSave;
    public bool HaveSave;
    public GameObject ghofle;
    public GameObject nextlevel;
    public GameObject text;
    public GameObject text2;


    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            StartCoroutine("cots13");
        }
    }

    public IEnumerator cots13()
    {
        open.Play("open");
        ghofle.SetActive(false);
        nextlevel.SetActive(true);
        text.SetActive(false);
        text2.SetActive(true);
        yield return new WaitForSeconds(2f);
        // No yield follows, so the save below still runs in this same step even though the object
        // is now inactive.
        this.gameObject.SetActive(false);
        if (HaveSave)
        {
            PlayerPrefs.SetInt("Save", NumberSave);
        }
    }
}
