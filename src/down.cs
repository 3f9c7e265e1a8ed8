/*
 * When a Player-tagged object enters, plays the "down" animation and stops the seda audio. After
 * 0.3 s it hides two enemy objects and, if HaveSave is set, stores NumberSave as the "Save"
 * checkpoint. Each entry runs this sequence again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class down : MonoBehaviour
{
    public GameObject seda;
    public Animator Down1;
    public GameObject Enamy4;
    public GameObject Enamy5;
    private GmaeManager _GameManager;
    public GameObject Player;
    public int NumberSave;
    public bool HaveSave;

    // Start is called before the first frame update
    void Start()
    {
        _GameManager = FindObjectOfType<GmaeManager>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            StartCoroutine("cotdown");
        }
    }
    public IEnumerator cotdown()
    {
        Down1.Play("down");
        seda.GetComponent<AudioSource>().Stop();
        yield return new WaitForSeconds(.3f);
        Enamy4.SetActive(false);
        Enamy5.SetActive(false);

        // bte_restart loads the scene matching this value.
        if (HaveSave == true)
        {
            PlayerPrefs.SetInt("Save", NumberSave);
        }
    }
}
