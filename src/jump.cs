/*
 * When a Player-tagged collider enters this trigger before the onclick object has registered a
 * swipe, runs a timed sequence. It enters the cutscene state and plays "oftad", freezes the
 * player, and hides up and down while the camera moves. It then places and animates the enemy and
 * finally shows khon and meno.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class jump : MonoBehaviour
{
    public GameObject _Enamy1;
    public Animator _playee;
    public Animator _enamy1;
    public GameObject Xpos;
    private onclick _onclick;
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
        _onclick = FindObjectOfType<onclick>();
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
        _playee.Play("oftad");
        yield return new WaitForSeconds(0.1f);
        _player.DontMove = true;
        yield return new WaitForSeconds(0.5f);
        up.SetActive(false);
        down.SetActive(false);
        _camera.Play("move8");
        yield return new WaitForSeconds(0.7f);
        // Cumulative times from the trigger are: freeze at 0.1 s, camera at 0.6 s, enemy at 1.3 s,
        // khon at 5.55 s and meno at 6.55 s.
        _Enamy1.transform.position = new Vector2(-7.5f, 3.1f);
        _enamy1.Play("fight");
        yield return new WaitForSeconds(4.25f);
        khon.SetActive(true);
        yield return new WaitForSeconds(1f);
        meno.SetActive(true);
    }
}
