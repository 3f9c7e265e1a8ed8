/*
 * When a Player-tagged collider enters this trigger while onclick1 has not yet seen a swipe,
 * enters the cutscene state and plays "oftad2". It then hides up and down and moves the camera,
 * places the enemy at a fixed point with "fight5", and finally shows meno.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class jump1 : MonoBehaviour
{
    public GameObject _Enamy1;
    public Animator _playee;
    public Animator _enamy1;
    public GameObject Xpos;
    private onclick1 _onclick;
    public GameObject up;
    public GameObject down;
    public Animator _camera;
    private GmaeManager _GameManager;
    private Player _player;
    public GameObject khon;
    public GameObject meno;
    // Start is called before the first frame update
    void Start()
    {
        _GameManager = FindObjectOfType<GmaeManager>();
        _player = FindObjectOfType<Player>();
        _onclick = FindObjectOfType<onclick1>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player" && !_onclick.perssjump)
        {
            StartCoroutine(nameof(startjump));
        }
    }
    public IEnumerator startjump()
    {
        _GameManager.GetState(GameState.InCotScene);
        _playee.Play("oftad2");
        yield return new WaitForSeconds(0.5f);
        up.SetActive(false);
        down.SetActive(false);
        _camera.Play("move9");
        yield return new WaitForSeconds(0.7f);
        // Cumulative times are: camera at 0.5 s, enemy at 1.2 s and meno at 3.7 s. The player's
        // DontMove flag is not touched here.
        _Enamy1.transform.position = new Vector2(4.24f, 0.08f);
        _enamy1.Play("fight5");
        yield return new WaitForSeconds(2.5f);
        meno.SetActive(true);
    }
}
