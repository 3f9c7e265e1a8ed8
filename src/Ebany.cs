/*
 * Makes an enemy chase the player while GmaeManager is InGame. Each frame it flips its sprite
 * toward the player's side and walks toward the player when the distance lies between minDist and
 * maxDist. Otherwise it stops the walk animation.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Ebany : MonoBehaviour
{
    public float Speed = 3;
    public float minDist = 3;
    public float maxDist = 10;
    bool FacingRight = true;
    private Animator anim;
    private Transform player;

    private GmaeManager _GameManager;

    private cotcscene2 _cotscene;

    void Awake()
    {
        // This needs a Player-tagged object to exist when Awake runs.
        player = GameObject.FindGameObjectWithTag("Player").transform;
        anim = GetComponent<Animator>();

        _GameManager = FindObjectOfType<GmaeManager>();


    }

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (_GameManager.CurrentState == GameState.InGame)
        {
            Vector2 direction = player.position - transform.position;

            // Adding 180 turns Atan2's -180..180 into 0..360. A player straight to the right gives
            // 180 and one straight to the left gives 0 or 360. So 0–90 and 270–360 mean the player
            // is to the left, and 90–270 mean the player is to the right.
            float angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg + 180f;


            // Each branch flips only when facing disagrees with the player's side. Example: offset
            // (3, 3) gives 45 + 180 = 225, so an enemy facing left flips. Exact values such as 90,
            // 180 and 270 match no branch.
            if (angle > 0 && angle < 90f && FacingRight)
            {
                flip();
            }

            else if (angle > 180f && angle < 270f && !FacingRight)
            {
                flip();
            }
            else if (angle > 90 && angle < 180f && !FacingRight)
            {
                flip();
            }

            else if (angle > 270 && angle < 360f && FacingRight)
            {
                flip();
            }

            // With the defaults, the enemy walks only at distances 3 to 10. At exactly 3 this
            // branch and the one below both run.
            if (Vector3.Distance(transform.position, player.position) <= maxDist &&
                Vector3.Distance(transform.position, player.position) >= minDist)
            {


                anim.SetBool("iswalk", true);
                Move();
            }
            else
            {
                anim.SetBool("iswalk", false);
            }

            if (Vector3.Distance(transform.position, player.position) <= minDist)
            {


                Stop();
                GameOver();
            }
        }
    }

    private void Move()
    {

        // MoveTowards never overshoots and moves at most Speed units per second, 3 by default.
        transform.position = Vector2.MoveTowards(transform.position, player.position, Speed * Time.deltaTime);
    }

    private void Stop()
    {

        transform.position = transform.position;
    }

    /// <summary>
    /// The sprite is mirrored by negating x scale. FacingRight must start matching the sprite's
    /// real facing.
    /// </summary>
    void flip()
    {
        FacingRight = !FacingRight;
        Vector2 theScale = transform.localScale;
        theScale.x *= -1;
        transform.localScale = theScale;
    }

    private void GameOver()
    {

    }
}
