/*
 * Plays the opening cutscene on load. Start launches CotScene, which fades, moves the camera and
 * player, plays a typing sound and reveals dialogue through ShowTxt. ShowTxt holds the exit: once
 * every line in AllText has been shown, the next call starts EndCotScene. EndCotScene restores
 * normal play, enables _usb, deactivates this object and may save progress.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class CotScene1 : MonoBehaviour {
    public Animator _AnimCamra;
    public Animator _PlayerAnim;
    public Animator _Blackanim;
    public Animator _moveanim;
    public Animator _talk;
    public GameObject enamy4;
    public Animator _talk2;
    public GameObject _usb;

    public int NumberSave;
    public bool HaveSave;
    GmaeManager _GameManager;
    int Number;
    public GameObject Btn_NextText;
    public GameObject CotSceneDialogsGM;
    public GameObject[] AllText;
    //audio===================
    public AudioClip type;

    AudioSource myAudioSource;
    // Use this for initialization
    void Awake () {
       
	}
	
    private void Start()
    {
        // Started before the manager is looked up. This works because the coroutine runs only up
        // to its first yield here and does not touch _GameManager or myAudioSource until later.
        StartCoroutine("CotScene");

     
        _GameManager = FindObjectOfType<GmaeManager>();
        _GameManager.GetState(GameState.InCotScene);

        myAudioSource = GetComponent<AudioSource>();
        
    }
    public IEnumerator CotScene()
    {
        _Blackanim.Play("off");
        yield return new WaitForSeconds(1.5f);
        _AnimCamra.Play("camera");
        yield return new WaitForSeconds(.5f);
        _Blackanim.Play("On");
        CotSceneDialogsGM.SetActive(true);
        ShowTxt();

        _PlayerAnim.Play("pc");
        myAudioSource.PlayOneShot(type);
        yield return new WaitForSeconds(3f);
        ShowTxt();
        yield return new WaitForSeconds(3f);
        ShowTxt();
        yield return new WaitForSeconds(3f);
        ShowTxt();
        yield return new WaitForSeconds(3f);
        ShowTxt();
        yield return new WaitForSeconds(3f);
        ShowTxt();
        yield return new WaitForSeconds(3f);
        ShowTxt();
        // Stop halts the typing sound started by PlayOneShot above.
        myAudioSource.Stop();
        enamy4.SetActive(true);
        _moveanim.Play("move");
        yield return new WaitForSeconds(.5f);
        _talk.Play("talk");
        yield return new WaitForSeconds(1f);
        _talk2.Play("talk2");
        ShowTxt();
        yield return new WaitForSeconds(2f);
        ShowTxt();
        yield return new WaitForSeconds(1f);
        ShowTxt();
    }
    public IEnumerator EndCotScene()
    {
        _Blackanim.Play("off");
        yield return new WaitForSeconds(.5f);
        enamy4.SetActive(false);
        _AnimCamra.Play("Null");
        _PlayerAnim.Play("Idle");
        _GameManager.GetState(GameState.InGame);
        CotSceneDialogsGM.SetActive(false);
        // Deactivating this object ends its coroutines at their next yield, but no yield follows,
        // so the _usb, fade-in and save lines below still run.
        this.gameObject.SetActive(false);
        _usb.SetActive(true);
        _Blackanim.Play("On");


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
            // CotScene calls ShowTxt ten times, so EndCotScene starts only if AllText has at most
            // nine entries; with nine, the tenth call ends the scene.
            StartCoroutine("EndCotScene");
        }
    }





    }
