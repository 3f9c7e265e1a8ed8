/*
 * Plays an arrival cutscene on load. cot fades out and back in around the player's "hotel"
 * animation, moves the camera and shows three dialogue lines. It then starts EndCotScene, which
 * fades, sets the player to Idle, hands InGame to the game manager, hides the dialogue and saves
 * when HaveSave is set. ShowTxt can also start EndCotScene when it is called after the last line.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CotScene4 : MonoBehaviour {
    public Animator _blackanim;
    public Animator _camera;
    public Animator _playeranim;

    GmaeManager _GameManager;
    public GameObject CotSceneDialogsGM;
    public GameObject[] AllText;

    public int NumberSave;
    public bool HaveSave;
    int Number;
    // Use this for initialization
    void Awake () {
		
	}

    private void Start()
    {
        _GameManager = FindObjectOfType<GmaeManager>();
        // The manager is found and given the cutscene state before the coroutine starts, since cot
        // itself does not hand it over.
        _GameManager.GetState(GameState.InCotScene);
        StartCoroutine("cot");
    }
    public IEnumerator cot()
    {
        print("t");
        _blackanim.Play("off");
        yield return new WaitForSeconds(1);
        _playeranim.Play("hotel");
        yield return new WaitForSeconds(.2f);
        _blackanim.Play("On");
        yield return new WaitForSeconds(.5f);
        _camera.Play("15");
        yield return new WaitForSeconds(2.5f);
        CotSceneDialogsGM.SetActive(true);
        ShowTxt();
        yield return new WaitForSeconds(1.5f);
        ShowTxt();

        yield return new WaitForSeconds(1.5f);
        ShowTxt();

        yield return new WaitForSeconds(2f);
        StartCoroutine("EndCotScene");
    }
    public IEnumerator EndCotScene()
    {
        _blackanim.Play("off");
        yield return new WaitForSeconds(.5f);
        _playeranim.Play("Idle");
        _GameManager.GetState(GameState.InGame);
        CotSceneDialogsGM.SetActive(false);
        _blackanim.Play("On");

        if (HaveSave)
        {
            PlayerPrefs.SetInt("Save", NumberSave);
        }
    }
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
