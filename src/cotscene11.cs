/*
 * Plays a brief enemy-appearance scene on load. cot11 shows the enemy, plays its "up" animation
 * and sound, and hides it after four seconds. It then shows one dialogue line for two seconds,
 * hands InGame to the game manager and saves NumberSave under "Save" when HaveSave is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class cotscene11 : MonoBehaviour {
    public Animator _enmayanim;
    public GameObject enamy;
    public AudioClip h4;
    AudioSource h4audio;
    public int NumberSave;
    public bool HaveSave;
    int Number;
    GmaeManager _GameManager;
    public GameObject CotSceneDialogsGM;
    public GameObject[] AllText;
    // Use this for initialization
    void Start () {
        // The coroutine reaches its first 0.2-second wait before touching h4audio or _GameManager,
        // so the lines below assign both in time.
        StartCoroutine("cot11");
        h4audio = GetComponent<AudioSource>();
        _GameManager = FindObjectOfType<GmaeManager>();
        _GameManager.GetState(GameState.InCotScene);
        


    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public IEnumerator cot11()
    {
        
        enamy.SetActive(true);
        yield return new WaitForSeconds(.2f);
        _enmayanim.Play("up");
        h4audio.PlayOneShot(h4);
        yield return new WaitForSeconds(4f);
        enamy.SetActive(false);
        yield return new WaitForSeconds(.5f);
        CotSceneDialogsGM.SetActive(true);
        ShowTxt();
        yield return new WaitForSeconds(2f);
        CotSceneDialogsGM.SetActive(false);
        _GameManager.GetState(GameState.InGame);
        if (HaveSave)
        {
            PlayerPrefs.SetInt("Save", NumberSave);
          
        }
    }
    /// <summary>
    /// Only one call is made here, and it shows AllText[0].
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
        
    }
}
