/*
 * Plays a wake-up cutscene on load. cot12 runs the sleep2 animation, fades out, sets the player to
 * Idle and fades in. It then shows one dialogue line for two seconds, hands InGame to the game
 * manager and saves NumberSave if HaveSave is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class cotscene12 : MonoBehaviour {
    public Animator _player;
    public Animator _black;
    public int NumberSave;
    public bool HaveSave;
    int Number;
    GmaeManager _GameManager;
    public GameObject CotSceneDialogsGM;
    public GameObject[] AllText;
    // Use this for initialization
    void Start () {
        // The coroutine runs at once up to its first three-second wait and touches only _player,
        // so the manager lookup after it is ready in time.
        StartCoroutine("cot12");
        _GameManager = FindObjectOfType<GmaeManager>();
        _GameManager.GetState(GameState.InCotScene);
    }

    // Update is called once per frame
    void Update () {
		
	}
    public IEnumerator cot12()
    {
        _player.Play("sleep2");
        yield return new WaitForSeconds(3f);
        _black.Play("off");
        yield return new WaitForSeconds(.5f);
        _player.Play("Idle");
        yield return new WaitForSeconds(.5f);
        _black.Play("On");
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
    /// Shows AllText[0] on the single call made here.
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
