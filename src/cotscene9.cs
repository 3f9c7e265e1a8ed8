/*
 * Runs a scene as soon as the object loads. Awake starts cot9, and Start then sets InCotScene. The
 * coroutine opens _asan, shows dialog lines in order through ShowTxt, plays the enemy attack,
 * blacks out and stops the audio, then loads "hotel 4" after 5.4 s of waits. The coroutine does
 * not use _GameManager, so starting it before Start finds the manager works.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class cotscene9 : MonoBehaviour
{
    private GmaeManager _GameManager;
    public GameObject Btn_NextText;
    public GameObject CotSceneDialogsGM;
    public GameObject[] AllText;
    int Number;
    public Animator _player;
    public Animator _enamay2;
    public GameObject _black;
    public Animator _asan;
    public AudioSource _audio;


    public Animator whait;
    public GameObject wait;


    private void Awake()
    {
        // Awake runs before Start, so the first animation starts before the state change.
        StartCoroutine("cot9");
    }

    // Start is called before the first frame update
    void Start()
    {
        _GameManager = FindObjectOfType<GmaeManager>();

        _GameManager.GetState(GameState.InCotScene);
    }

    // Update is called once per frame
    void Update()
    {

    }
    public IEnumerator cot9()
    {
        _asan.Play("open");
        yield return new WaitForSeconds(1f);
        CotSceneDialogsGM.SetActive(true);
        ShowTxt();


        yield return new WaitForSeconds(1f);

        // Hiding the container leaves the current line active inside it, so that line shows again
        // when the container returns.
        CotSceneDialogsGM.SetActive(false);

        _enamay2.Play("attack");
        yield return new WaitForSeconds(1.5f);

        _black.SetActive(true);

        // GetComponent on an AudioSource returns an AudioSource on the same object.
        _audio.GetComponent<AudioSource>().Stop();

        yield return new WaitForSeconds(.2f);

        CotSceneDialogsGM.SetActive(true);
        ShowTxt();

        yield return new WaitForSeconds(1f);

        wait.SetActive(true);

        whait.Play("onn");

        yield return new WaitForSeconds(.7f);

        // The load happens 1 + 1 + 1.5 + 0.2 + 1 + 0.7 = 5.4 s after the scene starts.
        SceneManager.LoadScene("hotel 4");



    }
    /// <summary>
    /// ShowTxt advances one line per call. With three texts: the first call shows [0]; the second
    /// hides [0] and shows [1]; the third hides [1] and shows [2]. Any later call does nothing.
    /// </summary>
    public void ShowTxt()
    {
        if (Number < AllText.Length)
        {

            if (Number != 0)
            {
                AllText[Number-1].SetActive(false) ;
            }
            AllText[Number].SetActive(true);
            Number++;
        }
    }
}
