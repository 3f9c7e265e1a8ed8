/*
 * Plays a fixed cutscene as soon as the object starts, then returns to the main menu. Start caches
 * the game manager and audio source and launches the cot13 coroutine. The coroutine times the
 * camera, player, light and enemy animations with waits, and reveals dialogue lines one at a time
 * through ShowTxt, whose counter advances on each call.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class cotscene13 : MonoBehaviour {

    GmaeManager _GameManager;

    /// <summary>
    /// Index of the next dialogue object to reveal; it starts at zero and only ShowTxt changes it.
    /// </summary>
    int Number;
    public GameObject[] AllText;
    public GameObject CotSceneDialogsGM;


    public Animator player;
    public Animator lightn;
    public Animator _camera;
    public GameObject end;
    public GameObject enamy;
    public GameObject shamshir;
    public Animator _Blackanim;
    public Animator enamyanim;
    AudioSource eaudio;
    public AudioClip eeaudio;


    // Use this for initialization
    void Start () {

        _GameManager = FindObjectOfType<GmaeManager>();

        eaudio = GetComponent<AudioSource>();

        StartCoroutine("cot13");
    }
	
	// Update is called once per frame
	void Update () {
		
	}


    public IEnumerator cot13()
    {
        // Hands GameState.InCotScene to the game manager before anything moves. FindObjectOfType
        // in Start returns null when no GmaeManager is in the scene, so this call needs one
        // present.
        _GameManager.GetState(GameState.InCotScene);
        _camera.Play("move10");
        player.Play("bidar");
        lightn.Play("off");
        yield return new WaitForSeconds(3f);
        CotSceneDialogsGM.SetActive(true);

        ShowTxt();
        yield return new WaitForSeconds(3f);
        ShowTxt();

        yield return new WaitForSeconds(2f);
        CotSceneDialogsGM.SetActive(false);

        _camera.Play("move11");

        enamyanim.Play("ghdam");
        yield return new WaitForSeconds(1);
        _camera.Play("12");

        yield return new WaitForSeconds(10f);
        CotSceneDialogsGM.SetActive(true);
        ShowTxt();
        yield return new WaitForSeconds(2.5f);
        ShowTxt();
        shamshir.SetActive(false);
        yield return new WaitForSeconds(2.3f);
        eaudio.PlayOneShot(eeaudio);
        yield return new WaitForSeconds(1f);
        ShowTxt();

        yield return new WaitForSeconds(2f);
        end.SetActive(true);


        yield return new WaitForSeconds(3f);
        // Loading by name needs "MainMenu" in the build settings. The waits before this point add
        // up to 3+3+2+1+10+2.5+2.3+1+2+3 = 29.8 seconds.
        SceneManager.LoadScene("MainMenu");
    }
    public void ShowTxt()
    {

        // Each call hides the previous line and shows the next: the first call shows AllText[0],
        // and the second hides [0] and shows [1]. Calls past the array's end do nothing.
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
