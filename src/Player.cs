/*
 * Drives a click-to-move 2D character. In the InGame state each left click probes the clicked
 * world point, records the object hit, and walks toward it horizontally, flipping localScale.x to
 * face it; a click while already walking switches to a run. Trigger callbacks mark when the
 * character overlaps the recorded object. SndDilog then acts on that object according to its tag:
 * dialog, key pickup, key use or other scene components. GetKey's keyPressed state chooses between
 * those paths, and ShowDialogs cycles a string array into GetDialog's text box.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
    public bool Move;
    public bool DontMove;
    public AudioClip walkClip;
    public AudioClip RUNS;
    /// <summary>
    /// Name of the object last clicked; the trigger callbacks compare collider names against it to
    /// detect arrival.
    /// </summary>
    public string ObjectName;
    private float CurrentSpeed;
    public float RunSpeed;
    public float Speed;
    /// <summary>
    /// True while the character overlaps the collider named ObjectName; a click on another object
    /// or on empty space clears it.
    /// </summary>
    public bool PlayerInItem;
    /// <summary>
    /// Result of the last click's probe; SndDilog and OnTriggerEnter2D read it later, so it always
    /// refers to the click that set ObjectName.
    /// </summary>
    private RaycastHit2D Hit;
    private Animator _Animator;
    private GmaeManager _GameManager;
    private AudioSource walkAudioSource;
    private AudioSource runAudioSource;
    private GetKey _GetKey;
    private GetDialog _GetDialog;
    public Vector2 Target;

    public float MinYtouch;
    public float MaxYtoch;
    void Start()
    {
        _Animator = GetComponent<Animator>();
        _GameManager = FindObjectOfType<GmaeManager>();
        walkAudioSource = GetComponent<AudioSource>();
        // Both fields take the first AudioSource on this object, so they refer to the same
        // component.
        runAudioSource = GetComponent<AudioSource>();
        _GetKey = FindObjectOfType<GetKey>();
        _GetDialog = FindObjectOfType<GetDialog>();
    }

    // Update is called once per frame
    void Update()
    {
        if (_GameManager.CurrentState == GameState.InGame)
        {
            // DontMove is set while a touch animation plays; only the return to the Idle state on
            // layer 0 lets clicks through again.
            if (_Animator.GetCurrentAnimatorStateInfo(0).IsName("Idle"))
            {
                DontMove = false;
            }
            if (Input.GetMouseButtonDown(0) && !DontMove)
            {
                Target = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                // A ray with zero direction and length 0.1 works as a point test, returning the
                // collider under the click if there is one.
                Hit = Physics2D.Raycast(Target, Vector2.zero, 0.1f);
                if (Hit)
                {
                    if (Hit.transform.tag != "UI")
                    {
                        if (ObjectName != Hit.transform.name)
                        {
                            PlayerInItem = false;
                            Move = true;

                        }
                        // A second click on the object already reached keeps the character still,
                        // so the interaction check below runs instead of a walk.
                        if (ObjectName == Hit.transform.name && PlayerInItem)
                        {
                            Move = false;
                        }
                        ObjectName = Hit.transform.name;

                    }

                }
                if (!Hit)
                {
                    PlayerInItem = false;
                    ObjectName = null;
                    Move = true;
                    if (_GetKey.keyPressed)
                    {
                        _GetKey.Disable();
                    }

                }
                // When nothing was hit, PlayerInItem was just cleared, so the && stops before
                // Hit.transform is read.
                if (PlayerInItem && ObjectName == Hit.transform.name)
                {

                    SndDilog();
                }
                if (Move)
                {
                    walkAudioSource.PlayOneShot(walkClip);
                    // The first click starts walking at Speed. A click while the walk flag is
                    // already set switches to running at RunSpeed.
                    if (!_Animator.GetBool("walk"))
                    {
                        _Animator.SetBool("walk", true);
                        CurrentSpeed = Speed;
                    }
                    else
                        if (_Animator.GetBool("walk"))
                    {
                        _Animator.SetBool("Run", true);
                        walkAudioSource.Stop();
                        runAudioSource.PlayOneShot(RUNS);
                        CurrentSpeed = RunSpeed;
                    }
                }
                // The sign of localScale.x encodes facing, with positive facing +x; the character
                // flips when the target lies behind it.
                if ((Target.x > transform.position.x && transform.localScale.x < 0 || (Target.x < transform.position.x
                   && transform.localScale.x > 0)))
                {
                    transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
                }
            }
            if (Move)
            {

                // The character moves only while the target is still ahead in its facing
                // direction. For example, facing right with Target.x 3, it steps right until x
                // passes 3; then neither branch holds and Move clears.
                if (Target.x > transform.position.x && transform.localScale.x > 0)
                {
                    transform.Translate(CurrentSpeed * Time.deltaTime, 0, 0);
                }
                else
                    if (Target.x < transform.position.x && transform.localScale.x < 0)
                {
                    transform.Translate(-CurrentSpeed * Time.deltaTime, 0, 0);
                }
                else
                {
                    Move = false;
                }
            }
            else
            {
                walkAudioSource.Stop();
                _Animator.SetBool("walk", false);
                _Animator.SetBool("Run", false);
                CurrentSpeed = 0;
            }
        }

        else
        {
            // Outside InGame the animation and speed are reset but Move is left as it is, so a
            // walk in progress continues once the state returns to InGame.
            _Animator.SetBool("walk", false);
            _Animator.SetBool("Run", false);
            runAudioSource.Stop();
            CurrentSpeed = 0;
        }
    }
    /// <summary>
    /// Acts on the object in Hit according to its tag. With no key held, the call goes to the
    /// object's own component. With a key held, Item objects drop the key and show a dialog line,
    /// and usekey objects accept the key only if their Number matches keyNumberPressed. It runs
    /// both on a repeat click and on arrival.
    /// </summary>
    public void SndDilog()
    {
        if (!_GetKey.keyPressed)
        { if (Hit.transform.tag == "Item")
            {
                Hit.transform.GetComponent<SendDialog>().SND();
            }
            // Picks a reach animation by click height. With MinYtouch -1 and MaxYtoch 2, a click
            // at y 0.5 plays Touch-middle. A y exactly on either bound matches no branch and plays
            // nothing. DontMove then blocks clicks until Idle.
            if (Hit.transform.tag == "key")
            {
                //Touch-Down Touch-Up Touch-middle play
                if (Target.y < MinYtouch)
                {
                    _Animator.Play("Touch-Down");
                }
                else
                    if (Target.y > MinYtouch && Target.y < MaxYtoch)
                {
                    _Animator.Play("Touch-middle");
                }
                else
                    if (Target.y > MaxYtoch)
                {
                    _Animator.Play("Touch-Up");
                }
                Hit.transform.GetComponent<SendKey>().Get();
                DontMove = true;
            }
            if (Hit.transform.tag == "usekey")
            {
                Hit.transform.GetComponent<UseKey>().Use();
            }
        if (Hit.transform.tag == "butn")
        {
            Hit.transform.GetComponent<startcot>().cotstart();
        }
        if (Hit.transform.tag == "play")
        {
            Hit.transform.GetComponent<animplay>().Play();
        }
    }
    else
        if (_GetKey.keyPressed)
    {
        if (Hit.transform.tag == "Item")
        {
            _GetKey.Disable();
            ShowDialogs();
        }
        if (Hit.transform.tag == "usekey")
        {
            _Animator.Play("Touch-middle");
            DontMove = true;
            // A matching key number opens through UseKey.Use; any other key is dropped and a
            // dialog line shown instead.
            if (Hit.transform.GetComponent<UseKey>().Number == _GetKey.keyNumberPressed)
            {
                Hit.transform.GetComponent<UseKey>().Use();
            }
            else
            {
                _GetKey.Disable();
                ShowDialogs();
            }
        }
    }
}
public string[] Dialog;
private int NumberDialogs;
/// <summary>
/// Shows the Dialog entries in turn and wraps the index to 0 after the last one; with three
/// entries, successive calls show 0, 1, 2, 0. With an empty array the text stays unchanged but the
/// coroutine still restarts.
/// </summary>
public void ShowDialogs()
{
    if (NumberDialogs < Dialog.Length)
    {
        _GetDialog.TxtBox.text = Dialog[NumberDialogs];
        NumberDialogs++;
        if (NumberDialogs >= Dialog.Length)
        {
            NumberDialogs = 0;
        }
    }
    // Stopping by name before starting restarts GetDialog's ShowDialog coroutine instead of
    // running a second copy.
    _GetDialog.StopCoroutine("ShowDialog");
    _GetDialog.StartCoroutine("ShowDialog");
}
   
    private void OnTriggerEnter2D(Collider2D other)
{
    if (other.tag == "cot")
    {
        print("ooook");
        runAudioSource.Stop();
        walkAudioSource.Stop();
    }
    // On arrival at an Item-tagged object that was clicked, the walk stops and the interaction
    // runs at once; See plays only when no key is held.
    if (other.name == ObjectName)
    {
        if (!Hit || Hit.transform.tag == "Item")
        {
            PlayerInItem = true;
            Move = false;
            SndDilog();
            if (!_GetKey.keyPressed)
            {
                _Animator.Play("See");
            }
        }
    }
}
/// <summary>
/// Keeps PlayerInItem set while the character overlaps the object.
/// </summary>
private void OnTriggerStay2D(Collider2D other)
{
    if (other.name == ObjectName)
    {
        PlayerInItem = true;
    }
}
private void OnCollisionEnter2D(Collision2D other)
{
    // Hitting a wall ends the walk; the next Update then resets animation and speed.
    if(other.gameObject.tag== "wall")
        {
        Move = false;
        }
}
}
