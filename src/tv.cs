/*
 * Plays a scripted TV cutscene when a Player-tagged collider enters the trigger. tvv drives it on
 * a timeline, calls ShowTxt to step through AllText, and hands off to endcot, which restores the
 * in-game state and hides cotscene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class tv : MonoBehaviour
{
    public Animator tev;
    public GameObject jen;
    public Animator _black;
    public Animator _jen;
    public int NumberSave;
    public bool HaveSave = false;

    private GmaeManager _GameManager;
    private int Number;
    private AudioSource gaudio;
    public AudioClip gigh;
    private AudioSource haudio;
    public AudioClip hoaudio;
    public GameObject CotSceneDialogsGM;
    public GameObject[] AllText;
    public GameObject cotscene;
    // Start is called before the first frame update
    void Start()
    {
        _GameManager = FindObjectOfType<GmaeManager>();
        gaudio = GetComponent<AudioSource>();
        // Both fields hold the same AudioSource, and PlayOneShot lets each clip play on it.
        haudio = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public IEnumerator tvv()
    {
        // Timeline: dialog at 0.2 s, sound and hide at 1.0 s, jen shown at 5.0 s and hidden at 9.0
        // s, second dialog at 9.5 s, endcot at 10.5 s, and cotscene hidden at 11.0 s.
        _GameManager.GetState(GameState.InCotScene);
        tev.Play("tv");
        yield return new WaitForSeconds(0.2f);
        CotSceneDialogsGM.SetActive(true);
        ShowTxt();
        yield return new WaitForSeconds(0.8f);
        gaudio.PlayOneShot(gigh);
        CotSceneDialogsGM.SetActive(false);
        yield return new WaitForSeconds(4f);
        jen.SetActive(true);
        haudio.PlayOneShot(hoaudio);
        _jen.Play("jen");
        yield return new WaitForSeconds(4f);
        jen.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        CotSceneDialogsGM.SetActive(true);
        ShowTxt();
        yield return new WaitForSeconds(1f);
        CotSceneDialogsGM.SetActive(false);
        StartCoroutine(nameof(endcot));
    }
    public void ShowTxt()
    {
        // Number is never reset. The first call shows AllText[0]; the next hides [0] and shows
        // [1]. Calls past the end do nothing and leave the last text showing.
        if (Number < AllText.Length)
        {
            if (Number != 0)
            {
                AllText[Number - 1].SetActive(false);
            }
            AllText[Number].SetActive(true);
            Number += 1;
        }
    }
    public IEnumerator endcot()
    {
        _GameManager.GetState(GameState.InGame);
        yield return new WaitForSeconds(0.5f);
        cotscene.SetActive(false);
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            StartCoroutine(nameof(tvv));
        }
    }
}
