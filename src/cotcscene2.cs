/*
 * Plays a death scene when a Player-tagged object enters the trigger. CotScene sets GameOver,
 * stops the _seda audio, plays the attack and then the death animation, and shows PouseMeno 2 s
 * later. The player1 field is looked up but not used in the code here.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class cotcscene2 : MonoBehaviour
{

    public Animator _dead;
    public Animator _attack;
    private GmaeManager _GameManager;
    public GameObject PouseMeno;
    public AudioSource _seda;
    public bool fight;
    public GameObject btn;

    private Player player1;


    private void Start()
    {
        _GameManager = FindObjectOfType<GmaeManager>();
        player1 = FindObjectOfType<Player>();
    }
    // Update is called once per frame
    void Update()
    {

    }
    public IEnumerator CotScene()
    {

        // With GameOver, Refresh changes nothing, but the chase scripts stop and hosh switches to
        // its "noll" animation.
        _GameManager.GetState(GameState.GameOver);

        _seda.GetComponent<AudioSource>().Stop();

        _attack.Play("Attack");

        yield return new WaitForSeconds(.5f);

        _dead.Play("dead");

        yield return new WaitForSeconds(1.5f);

        // This PouseMeno is this component's own reference, so it can differ from GmaeManager's
        // menu.
        PouseMeno.SetActive(true);
        

    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            StartCoroutine("CotScene");
        }

    }
}
