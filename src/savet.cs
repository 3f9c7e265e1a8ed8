/*
 * Stores NumberSave under "Save" when a Player-tagged collider enters this trigger and HaveSave is
 * set.
 */
using UnityEngine;

public class savet : MonoBehaviour
{
    public int NumberSave;
    public bool HaveSave;

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player" && HaveSave)
        {
            PlayerPrefs.SetInt("Save", NumberSave);
        }

    }
}
