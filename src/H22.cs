/*
 * When anything enters this object's trigger, Tor runs once for that entry. It silences the
 * AudioSource on the ture object found at Start, swaps h1 for nextlevel and plays dr, then hides
 * h2 1.5 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class H22 : MonoBehaviour
{
    public Animator dooe;
    public AudioClip dr;
    private AudioSource doorAudio;
    public GameObject h1;
    public GameObject nextlevel;
    public GameObject h2;
    private ture _ture;
    // Start is called before the first frame update
    void Start()
    {
        doorAudio = GetComponent<AudioSource>();
        _ture = FindObjectOfType<ture>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public IEnumerator Tor()
    {
        _ture.GetComponent<AudioSource>().Stop();
        h1.SetActive(false);
        nextlevel.SetActive(true);
        doorAudio.PlayOneShot(dr);
        yield return new WaitForSeconds(1.5f);
        h2.SetActive(false);
    }
    /// <summary>
    /// There is no tag check, so any collider starts a run.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        StartCoroutine(nameof(Tor));
    }
}
