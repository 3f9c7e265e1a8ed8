/*
 * Runs a door scene once when the player enters the trigger. It holds InCotScene while the door
 * animation and sound play, and after 1.5 s activates two enemies and the _seda object. Half a
 * second later it returns to InGame and deactivates itself, which prevents a rerun.
 */
using System.Collections;
using UnityEngine;

public class cotscene8 : MonoBehaviour
{
    public Animator _player;
    public Animator black;
    private GmaeManager _GameManager;
    public Animator _door;
    public GameObject enamy4;
    public GameObject enamy5;
    public GameObject _seda;
    AudioSource door;
    public AudioClip _doora;

    // Start is called before the first frame update
    void Start()
    {
        // PlayOneShot below needs an AudioSource on this same object.
        door = GetComponent<AudioSource>();
        _GameManager = FindObjectOfType<GmaeManager>();
    }

    // Update is called once per frame
    void Update()
    {

    }
    public IEnumerator cot()
    {
        // InCotScene blocks Escape and stops chasers for the length of the scene.
        _GameManager.GetState(GameState.InCotScene );
        _door.Play("door");
        door.PlayOneShot(_doora);
        yield return new WaitForSeconds(1.5f);
        enamy4.SetActive(true);
        enamy5.SetActive(true);
        _seda.SetActive(true);
        yield return new WaitForSeconds(.5f);

        _GameManager.GetState(GameState.InGame);

        // The state is set before deactivation, so play resumes even though the object turns off.
        gameObject.SetActive(false);


    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            StartCoroutine("cot");
        }
    }
}
