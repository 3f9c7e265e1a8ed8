/*
 * Runs a scripted sword fight when an object tagged Player enters this trigger. cot14 puts the
 * GmaeManager into InCotScene, plays the fade, camera and fight animations, and shows btn for a
 * short window. fight() then reads anim, which this class never sets, and starts either win or
 * Gameover. win plays the finishing moves, moves the player, can store NumberSave under "Save" in
 * PlayerPrefs, deactivates this object and returns the state to InGame. Gameover shows Meno and
 * leaves the state in InCotScene.
 */
using System.Collections;
using UnityEngine;

public class CotScene14 : MonoBehaviour
{
    public Animator Enamy;
    public Animator Player;
    public bool anim;
    public GameObject btn;
    public GameObject chagho;
    private GmaeManager _GameManager;
    public Animator _Camera;
    public GameObject Meno;
    public GameObject dast;
    public GameObject hand;
    public Animator _Black;
    public int NumberSave;
    public bool HaveSave;
    public Animator btn2;
    public AudioClip head;
    public AudioClip scry;
    public AudioClip sword;
    AudioSource winAudio;
    AudioSource gameOverAudio;
    private void Start()
    {
        _GameManager = FindObjectOfType<GmaeManager>();
        // GetComponent returns the first AudioSource on this object, so both fields refer to one
        // source and the win and game-over sounds share it.
        winAudio = GetComponent<AudioSource>();
        gameOverAudio = GetComponent<AudioSource>();
    }
    // Update is called once per frame
    void Update()
    {

    }
    public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            // The coroutine is started by its name, and each entry of a Player-tagged collider
            // starts another run.
            StartCoroutine("cot14");


        }

    }
    public IEnumerator cot14()
    {
        _GameManager.GetState(GameState.InCotScene);

        chagho.SetActive(false);

        _Black.Play("off");

        yield return new WaitForSeconds(1f);

        _Black.Play("On");


        yield return new WaitForSeconds(1f);

        _Camera.Play("move13");

        Player.Play("fight");

        // btn appears 1 + 1 + 5.5 + 0.8 = 8.3 s after the trigger.
        yield return new WaitForSeconds(5.5f);

        Enamy.Play("fight2");

        yield return new WaitForSeconds(.8f);

        btn.SetActive(true);

        // anim has these 2 s, while btn is visible, to become true; fight() reads it only once,
        // after the wait.
        yield return new WaitForSeconds(2f);

        fight();
    }
    private void fight()
    {


        if (anim == true)
        {
            StartCoroutine("win");

        }
        else
        {
            StartCoroutine("Gameover");

        }
    }
    public IEnumerator win()
    {
        btn.SetActive(false);

        Player.Play("head");

        yield return new WaitForSeconds(1);

        winAudio.PlayOneShot(head);
        print("ok");

        yield return new WaitForSeconds(1);

        Enamy.Play("dead enamy");

        yield return new WaitForSeconds(.8f);

        Player.Play("handf");

        yield return new WaitForSeconds(1.5f);

        winAudio.PlayOneShot(sword);

        yield return new WaitForSeconds(2f);

        _Black.Play("off");

        yield return new WaitForSeconds(.2f);

        Player.Play("Idle");

        dast.SetActive(false);

        hand.SetActive(true);

        // This is a fixed world position where the player is placed after the fade.
        Player.transform.position = new Vector2(5.8f, 1.3f);

        yield return new WaitForSeconds(.8f);

        _Black.Play("On");

        _Camera.Play("14");
        print("14");


        // The value saved here is the key that GmaeManager.bte_restart maps to a scene.
        if (HaveSave == true)
        {
            PlayerPrefs.SetInt("Save", NumberSave);
        }



        // Deactivating the object stops its coroutines only at their next yield. None follows, so
        // the state change and print below still run.
        gameObject.SetActive(false);

        _GameManager.GetState(GameState.InGame);

        print("win");
    }
    /// <summary>
    /// The state is left in InCotScene, so GmaeManager ignores Escape after this point.
    /// </summary>
    public IEnumerator Gameover()
    {
        btn.SetActive(false);

        yield return new WaitForSeconds(.1f);

        Enamy.Play("dead p");

        yield return new WaitForSeconds(.5f);

        gameOverAudio.PlayOneShot(head);

        yield return new WaitForSeconds(.9f);


        Meno.SetActive(true);

        print("gameover");


    }
}
