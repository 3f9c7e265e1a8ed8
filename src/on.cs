/*
 * Deactivates the False object when a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class on : MonoBehaviour
{
    public GameObject False;
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            False.SetActive(false);
        }
    }
}
