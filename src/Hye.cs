/*
 * Each frame, turns this object to look at the player and redraws a blue debug ray along its
 * forward axis. While the player is closer than 10 units, it plays the attack clip whenever the
 * audio source is idle.
 */
using UnityEngine;

public class Hye : MonoBehaviour
{
    public GameObject Player;
    public Ray2D rayPlayer;

    private Transform transformPlayer;
    private Player _player;
    private AudioSource audioSource;
    public AudioClip attack;
    // Start is called before the first frame update
    void Start()
    {
        transformPlayer = Player.transform;
        rayPlayer = new Ray2D(transform.position, transform.forward);
        _player = FindObjectOfType<Player>();

        // FindObjectOfType returns some AudioSource in the scene, which need not be on this
        // object.
        audioSource = FindObjectOfType<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {


        rayPlayer = new Ray2D(transform.position, transform.forward);
        Debug.DrawRay(rayPlayer.origin, rayPlayer.direction * 50, Color.blue);
        // LookAt turns the 3D forward axis toward the target, and the ray built above uses the
        // rotation from the previous frame.
        transform.LookAt(transformPlayer);

        // The distance uses the Player component found in Start, not the Player GameObject field.
        if (Vector2.Distance(transform.position, _player.transform.position) < 10f && !audioSource.isPlaying)
        {
            audioSource.PlayOneShot(attack);
            print("ok");
        }









    }
}
