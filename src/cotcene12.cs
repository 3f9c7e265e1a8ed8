/*
 * Runs an enemy-reveal cutscene when a 2D collider enters this trigger, then loads the "hotel 9"
 * scene. OnTriggerEnter2D starts cot12, which sequences fades, camera moves, TV and enemy
 * animations and sounds with fixed waits. Along the way it calls ShowTxt, which steps through
 * AllText using the Number counter.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class cotcene12 : MonoBehaviour {
    public int NumberSave;
    public bool HaveSave;

    public Animator _animcamera;
    public Animator _PlayerAnim;
    public Animator _blackanim;
    public Animator _Enamy;
    public Animator _tv;
    public Animator _light;
    public Animator _txt;

    GmaeManager _GameManager;
    int Number;
    public GameObject enamy;
    public GameObject Btn_NextText;
    public GameObject CotSceneDialogsGM;
    public GameObject[] AllText;

    AudioSource h7audio;
    public AudioClip _h7;
    AudioSource h6audio;
    public AudioClip _h6;
    public AudioSource seda;
    
    // Use this for initialization
    void Start () {
        // Both fields get the first AudioSource on this object, so h6audio and h7audio are the
        // same source, and clips played through either overlap on it.
        h6audio = GetComponent<AudioSource>();
        h7audio = GetComponent<AudioSource>();
        _GameManager = FindObjectOfType<GmaeManager>();
       
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    public IEnumerator cot12()
    {
        _GameManager.GetState(GameState.InCotScene);
        _blackanim.Play("off");
        yield return new WaitForSeconds(1f);
        _animcamera.Play("move5");
        _blackanim.Play("On");
        yield return new WaitForSeconds(1f);
        CotSceneDialogsGM.SetActive(true);
        ShowTxt();
        yield return new WaitForSeconds(3f);
        ShowTxt();
        yield return new WaitForSeconds(3f);
        ShowTxt();
        yield return new WaitForSeconds(3f);
        _txt.Play("false");

        _tv.Play("tvt");
        yield return new WaitForSeconds(1f);
        ShowTxt();
        _animcamera.Play("move6");
        yield return new WaitForSeconds(1f);
        enamy.SetActive(true);
        // Silences the separately assigned seda source just as the enemy is shown; it is not
        // restarted before the scene changes.
        seda.GetComponent<AudioSource>().Stop();
        _Enamy.Play("you");
        h6audio.PlayOneShot(_h7);
        yield return new WaitForSeconds(1.5f);
        h6audio.PlayOneShot(_h6);
        yield return new WaitForSeconds(1f);
        _PlayerAnim.Play("New up");
        yield return new WaitForSeconds(2f);
        _PlayerAnim.Play("down");
        yield return new WaitForSeconds(1.5f);
        _blackanim.Play("off");
        yield return new WaitForSeconds(2f);
        UnityEngine.SceneManagement.SceneManager.LoadScene("hotel 9");
    }
    /// <summary>
    /// The four calls in cot12 reveal AllText[0] to [3], each hiding the one before; with fewer
    /// entries the extra calls do nothing.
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

    private void OnTriggerEnter2D(Collider2D other)
    {
        // Any collider entering the trigger starts cot12, with no tag filter, unless a cutscene already runs.
        if (_GameManager.CurrentState != GameState.InCotScene)
        {
            StartCoroutine("cot12");
        }
    }
}
