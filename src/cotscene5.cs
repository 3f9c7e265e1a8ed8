/*
 * Plays a generator cutscene when the player enters the trigger, then loads "level5-1". jen hands
 * the cutscene state to the game manager, enables every object in lightt, disables every object in
 * lightf and plays the "noor" scene animation. Next it shows a dialogue line with the h1 clip and
 * reactivates gen for its "dead" animation. Finally it plays h2 and fades out before loading.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class cotscene5 : MonoBehaviour {

    public int NumberSave;
    public bool HaveSave;

    public GameObject[] lightt;
    public GameObject[] lightf;

    public GameObject CotSceneDialogsGM;
    public GameObject[] AllText;
    public GameObject cotscene;
    GmaeManager _GameManager;
    int Number;
    public Animator _black;
    public Animator _sceneanim;
    public Animator _gen;
    public Animator _playeranim;

    public GameObject gen;

    AudioSource _h1;
    public AudioClip h1;
    AudioSource _h2;
    public AudioClip h2;

    // Use this for initialization
    void Start () {
        _GameManager = FindObjectOfType<GmaeManager>();

        // Both fields get the first AudioSource on this object, so h1 and h2 play through the same
        // source.
        _h1 = GetComponent<AudioSource>();
        _h2 = GetComponent<AudioSource>();
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public IEnumerator jen()
    {
        _GameManager.GetState(GameState.InCotScene);
        yield return new WaitForSeconds(.5f);
        //for lightT
        for (int h = 0; h < lightt.Length; h++)
        {
            lightt[h].SetActive(true);
        }
        //for LightF
        for (int t = 0; t < lightf.Length; t++)
        {
            lightf[t].SetActive(false);
        }
        yield return new WaitForSeconds(.1f);

        _sceneanim.Play("noor");
        // gen is hidden while the lights change and shown again after the dialogue, right before
        // its "dead" animation is played.
        gen.SetActive(false);
        yield return new WaitForSeconds(.5f);

        //cot
        CotSceneDialogsGM.SetActive(true);
        ShowTxt();
        _h1.PlayOneShot(h1);
        yield return new WaitForSeconds(3f);
        CotSceneDialogsGM.SetActive(false);
        gen.SetActive(true);
        _gen.Play("dead");
        yield return new WaitForSeconds(.1f);
        _playeranim.Play("fu");

        yield return new WaitForSeconds(2.8f);

        _h2.PlayOneShot(h2);
        yield return new WaitForSeconds(1f);
        _black.Play("off");
        yield return new WaitForSeconds(1f);
        // The named scene must be in the build settings; the waits before this load add up to nine
        // seconds.
        UnityEngine.SceneManagement.SceneManager.LoadScene("level5-1");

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
    }
    public IEnumerator endjen()
    {
        yield return new WaitForSeconds(1f);
        _GameManager.GetState(GameState.InGame);
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            StartCoroutine("jen");
        }
    }
}
