/*
 * Moves the player with raw Horizontal and Vertical input through Rigidbody2D.MovePosition in
 * FixedUpdate. It mirrors the sprite when the horizontal direction changes and drives the "iswalk"
 * animator flag. Update pins the rotation to 180 degrees about Y every frame.
 */
using UnityEngine;

public class plyermove : MonoBehaviour
{
    public float Speed = 10;
    private Vector3 Movement;
    private Animator anim;
    private Rigidbody2D PlayerRigidbody;
    /// <summary>
    /// facingRight starts false, so the first rightward input flips the sprite.
    /// </summary>
    bool facingRight;


    private void Awake()
    {
        anim = GetComponent<Animator>();
        PlayerRigidbody = GetComponent<Rigidbody2D>();
    }

    private void Update()
    {
        // Reapplying the rotation each frame overrides any rotation set elsewhere.
        transform.rotation = Quaternion.Euler(0, 180, 0);
    }
    private void FixedUpdate()
    {
        float h = Input.GetAxisRaw("Horizontal");
        float v = Input.GetAxisRaw("Vertical");


        Move(h, v);
        Walk(h, v);
    }

    private void Move(float h, float v)
    {
        Movement.Set(h, v, 0f);
        // Normalizing keeps diagonal speed equal to straight speed. Example: (1, 1) becomes
        // (0.707, 0.707), and with Speed 10 and a 0.02 s step that is about 0.141 per axis.
        Movement = Movement.normalized * Speed * Time.deltaTime;

        PlayerRigidbody.MovePosition(transform.position + Movement);

        // With h equal to 0 neither branch runs, so facing is kept when only vertical input is
        // held.
        if (h > 0 && !facingRight)
        {
            flip();
        }
        else if (h < 0 && facingRight)
        {
            flip();
        }
    }
    void Walk(float h, float v)
    {
        // Any non-zero axis counts as walking, vertical included.
        bool walking = h != 0f || v != 0f;

        anim.SetBool("iswalk", walking);
    }

    void flip()
    {
        facingRight = !facingRight;
        Vector3 theScale = transform.localScale;
        theScale.x *= -1;
        transform.localScale = theScale;
    }

}
