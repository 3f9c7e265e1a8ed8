/*
 * Loads the scene named NameLevel when this object is clicked while a Player-tagged collider is
 * inside its trigger. The enter and exit handlers keep PlayerInRange current. The load happens 0.2
 * seconds after the "off" state starts on _BlacAnim.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadScene : MonoBehaviour
{
    public bool PlayerInRange;
    public Animator _BlacAnim;
    public string NameLevel;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void OnMouseDown()
    {
        if (PlayerInRange)
        {
            StartCoroutine(nameof(GoToNewScene));
        }
    }
    public IEnumerator GoToNewScene()
    {
        _BlacAnim.Play("off");
        yield return new WaitForSeconds(0.2f);
        SceneManager.LoadScene(NameLevel);
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            PlayerInRange = true;
        }
    }
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            PlayerInRange = false;
        }
    }
}
