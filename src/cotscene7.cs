/*
 * Plays a short jump cutscene on load. It hands the cutscene state to the game manager, plays the
 * player's "jump" animation, and fades out and in while switching to Idle. It hands InGame back
 * after 1+1+0.5 = 2.5 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class cotscene7 : MonoBehaviour {
    public Animator _player;
    public Animator black;
    GmaeManager _GameManager;
    // Use this for initialization
    void Start () {
        _GameManager = FindObjectOfType<GmaeManager>();
        StartCoroutine("cot");
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public IEnumerator cot()
    {
        _GameManager.GetState(GameState.InCotScene);
        _player.Play("jump");
        yield return new WaitForSeconds(1f);
        black.Play("off");
        yield return new WaitForSeconds(1f);
        black.Play("On");
        _player.Play("Idle");
        yield return new WaitForSeconds(.5f);
        _GameManager.GetState(GameState.InGame);
    }
}
