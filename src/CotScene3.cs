/*
 * Runs a break-in cutscene when the player enters its trigger, then loads the "hotel 1" scene.
 * CotScene4 hands the cutscene state to the game manager and sequences fades, camera moves and the
 * Navar object's animation. It continues with a door animation and sound, then the arrival of
 * enamy4 and enamy5, calling ShowTxt four times to step through AllText. Start must run first so
 * that _GameManager and door1 are set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CotScene3 : MonoBehaviour {
    public Animator _Black;
    public Animator _playeranim;
    public Animator _EnamyAnim4;
    public Animator _EnamyAnim5;
    public Animator _Dooranim;
    public Animator _Cameraanim;
    public Animator _tvanim;
    public Animator _navar;
    public Animator _pc;
    public Animator _light;
    public Animator scene;
    public int NumberSave;
    public bool HaveSave;

    GmaeManager _GameManager;
    int Number;

    public GameObject img;
    public GameObject img2;
    public GameObject Navar;
    public GameObject Btn_NextText;
    public GameObject CotSceneDialogsGM;
    public GameObject[] AllText;

    public GameObject enamy4;
    public GameObject enamy5;
    public GameObject player;

    public AudioSource agier;
    public AudioClip drbreake;
    public AudioClip drbreake2;
    AudioSource door1;
    // Use this for initialization
    void Start () {
        _GameManager = FindObjectOfType<GmaeManager>();
        // door1 is the first AudioSource on this object, while agier is a separately assigned
        // source played with its own clip.
        door1 = GetComponent<AudioSource>();
    }

    public IEnumerator CotScene4()
    {
        _GameManager.GetState(GameState.InCotScene);
        yield return new WaitForSeconds(.5f);
        _Black.Play("off");
        yield return new WaitForSeconds(.5f);
        _Black.Play("On");
        yield return new WaitForSeconds(1f);
        img.SetActive(false);
        img2.SetActive(false);
        _Cameraanim.Play("move3");
        yield return new WaitForSeconds(.5f);
        _playeranim.Play("moveplayer");
        _tvanim.Play("complate");
        yield return new WaitForSeconds(4.5f);
        CotSceneDialogsGM.SetActive(true);
        ShowTxt();
        yield return new WaitForSeconds(5f);
        CotSceneDialogsGM.SetActive(false);
        _Cameraanim.Play("move4");
        yield return new WaitForSeconds(.7f);
        Navar.SetActive(true);
        agier.Play();
        _navar.Play("navar");
        scene.Play("light3");
        _pc.Play("lightmiz");
        yield return new WaitForSeconds(1.2f);
        CotSceneDialogsGM.SetActive(true);
        ShowTxt();
        yield return new WaitForSeconds(1.5f);
        ShowTxt();
        yield return new WaitForSeconds(1.5f);
        CotSceneDialogsGM.SetActive(false);
        _Dooranim.Play("door");
         door1.PlayOneShot(drbreake);
        // A negative x scale mirrors the player horizontally; y and z are reset to 1.
        player.transform.localScale = new Vector3(-0.7383222f, 1, 1);
        yield return new WaitForSeconds(1.6f);
        enamy4.SetActive(true);
        enamy5.SetActive(true);
        yield return new WaitForSeconds(.5f);
        CotSceneDialogsGM.SetActive(true);
        ShowTxt();
        _EnamyAnim5.Play("talke");
      
        yield return new WaitForSeconds(1.5f);
        CotSceneDialogsGM.SetActive(false);
        _Black.Play("off");
        yield return new WaitForSeconds(1.5f);
        // The scene named "hotel 1" must be in the build settings; the waits before this load add
        // up to 22 seconds.
        UnityEngine.SceneManagement.SceneManager.LoadScene("hotel 1");
    }
    public IEnumerator endcot()
    {
        yield return new WaitForSeconds(.5f);
        print("ok");
        _playeranim.Play("Idle");
        _GameManager.GetState(GameState.InGame);
        if (HaveSave)
        {
            PlayerPrefs.SetInt("Save", NumberSave);

        }
    }
    /// <summary>
    /// Four calls in CotScene4 reveal AllText[0] to [3], each hiding the previous entry.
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
            StartCoroutine("endcot");
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        // Only colliders tagged Player start the cutscene.
        if(other.tag == "Player")
        {
            StartCoroutine("CotScene4");
        }
    }
}
