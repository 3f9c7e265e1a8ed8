/*
 * Plays a cutscene on load in which enamy4 and enamy5 appear after a door animation, then returns
 * to play. cot6 silences _aseda, plays _ajir and runs the player's "hotel" animation with two
 * dialogue lines, then fades to Idle. It then plays the door animation and sound and shows the
 * enemies and _seda with two more lines. Finally it restarts _aseda, hands InGame to the game
 * manager and saves NumberSave when HaveSave is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class cotscene6 : MonoBehaviour {
    public Animator _playanim;
    public Animator _enamy;
    public Animator _door;
    public Animator _black;
    public GameObject enamy4;
    public GameObject enamy5;
    AudioSource door;
    public AudioClip _doora;
    AudioSource ajir;
    public AudioClip _ajir;
    public AudioSource _aseda;
    public GameObject CotSceneDialogsGM;
    public GameObject[] AllText;
    public GameObject _seda;

    public int NumberSave;
    public bool HaveSave;
    GmaeManager _GameManager;
    int Number;
    
	// Use this for initialization
	void Start () {
        // Both fields get the first AudioSource on this object, so the door and _ajir clips share
        // it.
        door = GetComponent<AudioSource>();
        ajir = GetComponent<AudioSource>();
        _GameManager = FindObjectOfType<GmaeManager>();
        // The coroutine is started only after the lookups above, because cot6 uses ajir and
        // _GameManager before its first wait.
        StartCoroutine("cot6");
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public IEnumerator cot6()
    {
        // GetComponent here returns the AudioSource on _aseda's own object; Stop halts it until
        // Play is called again at the end of the sequence.
        _aseda.GetComponent<AudioSource>().Stop();
        _GameManager.GetState(GameState.InCotScene);
        ajir.PlayOneShot(_ajir);
        yield return new WaitForSeconds(.5f);
        _playanim.Play("hotel");
        yield return new WaitForSeconds(2f);
        CotSceneDialogsGM.SetActive(true);
        ShowTxt();
        
        yield return new WaitForSeconds(2f);
        ShowTxt();
        yield return new WaitForSeconds(2f);
        
        _black.Play("off");
        CotSceneDialogsGM.SetActive(false);
        yield return new WaitForSeconds(.5f);
        _playanim.Play("Idle");
        yield return new WaitForSeconds(1f);
        _black.Play("On");
        
        yield return new WaitForSeconds(2f);

        _door.Play("door");
        door.PlayOneShot(_doora);
        CotSceneDialogsGM.SetActive(true);
        ShowTxt();
        yield return new WaitForSeconds(1.6f);
        CotSceneDialogsGM.SetActive(false);
        enamy4.SetActive(true);
        enamy5.SetActive(true);
        _seda.SetActive(true);
        yield return new WaitForSeconds(.5f);
        _enamy.Play("talke");
        
        CotSceneDialogsGM.SetActive(true);
        ShowTxt();
        
        yield return new WaitForSeconds(1f);
        _aseda.GetComponent<AudioSource>().Play();
        _GameManager.GetState(GameState.InGame);
        CotSceneDialogsGM.SetActive(false);
        _enamy.Play("idle");
        if (HaveSave)
        {
            PlayerPrefs.SetInt("Save", NumberSave);
        }
    }
    /// <summary>
    /// Four calls in cot6 reveal AllText[0] to [3], each hiding the previous one.
    /// </summary>
    public void ShowTxt()
    {

        if (Number < AllText.Length)
        {

            if (Number != 0)
            {
                AllText[Number - 1].SetActive(false);
            }
            AllText[Number].SetActive(true);

            Number++;
        }
        else
        {
            StartCoroutine("EndCotScene");
        }
    }
    
}
