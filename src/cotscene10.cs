/*
 * Plays a short wake-up cutscene on load. cot10 shows three dialogue lines three seconds apart,
 * fades out, switches the player to Idle and fades back in. It then hands InGame to the game
 * manager and saves NumberSave under "Save" when HaveSave is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class cotscene10 : MonoBehaviour {
    public int NumberSave;
    public bool HaveSave;

    public Animator _PlayerAnim;
    public Animator _blackanim;
    GmaeManager _GameManager;
    int Number;
    public GameObject Btn_NextText;
    public GameObject CotSceneDialogsGM;
    public GameObject[] AllText;
    // Use this for initialization
    void Awake () {
		
	}
	
	// Update is called once per frame
	void Update () {

        
	}

    private void Start()
    {
        // The coroutine's steps before its first wait do not use _GameManager, which the lines
        // below assign before it is needed.
        StartCoroutine("cot10");

        _GameManager = FindObjectOfType<GmaeManager>();
        _GameManager.GetState(GameState.InCotScene);
    }
    public IEnumerator cot10()
    {
        _PlayerAnim.Play("sleep");
        CotSceneDialogsGM.SetActive(true);
        ShowTxt();
        yield return new WaitForSeconds(3f);
        ShowTxt();
        yield return new WaitForSeconds(3f);
        ShowTxt();
        yield return new WaitForSeconds(3f);
        CotSceneDialogsGM.SetActive(false);
        _blackanim.Play("off");
        yield return new WaitForSeconds(1f);
        _PlayerAnim.Play("Idle");
        _blackanim.Play("On");
        yield return new WaitForSeconds(.3f);
        _GameManager.GetState(GameState.InGame);
        if (HaveSave)
        {
            PlayerPrefs.SetInt("Save", NumberSave);
        }
    }
    /// <summary>
    /// Reveals AllText entries in order, hiding the previous one; calls past the end are ignored.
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
