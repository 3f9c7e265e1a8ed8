/*
 * Detects a swipe while any collider overlaps this trigger. The first frame with touch 0 in the
 * Moved phase sets perssjump, which blocks jump1's trigger, and starts startjump. That coroutine
 * plays "jump2" and freezes the player after 0.1 s. At 2.8 s it plays Idle, moves Xpos to a fixed
 * point, restores the in-game state and deactivates this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class onclick1 : MonoBehaviour
{
    private jump1 _jump;
    public bool perssjump = false;
    public Animator _playee;
    public GameObject Xpos;
    public Animator _camera;
    private GmaeManager _GameManager;
    private Player _player;
    public GameObject tt;
    public Vector2 Startpos;
    public Vector2 direction;
    // Start is called before the first frame update
    void Start()
    {
        _GameManager = FindObjectOfType<GmaeManager>();
        _player = FindObjectOfType<Player>();
        _jump = FindObjectOfType<jump1>();
    }

    // Update is called once per frame
    void Update()
    {
       
    }
    private void OnTriggerStay2D(Collider2D other)
    {
        print("toshe");
        if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved && !perssjump)
        {
            // perssjump is never reset, so each object responds to only one swipe.
            perssjump = true;
            if (perssjump)
            {
                StartCoroutine(nameof(startjump));
            }
        }
    }
    public IEnumerator startjump()
    {
        _GameManager.GetState(GameState.InCotScene);
        _playee.Play("jump2");
        yield return new WaitForSeconds(0.1f);
        _player.DontMove = true;
        yield return new WaitForSeconds(2.7f);
        _playee.Play("Idle");
        Xpos.transform.position = new Vector2(21.22f, 0.08f);
        _GameManager.GetState(GameState.InGame);
        gameObject.SetActive(false);
    }
}
