/*
 * Holds the current GameState, which the chase scripts read to decide whether to act. GetState
 * stores a new state and at once applies it through Refresh. Escape pauses the game outside
 * cutscenes, and the pause-menu buttons resume play, load a scene by name, or restart from the
 * saved "Save" checkpoint.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class GmaeManager : MonoBehaviour
{
    public GameState CurrentState;
    public GameObject PouseMeno;
    public AudioClip attack;
    /// <summary>
    /// GetState sets the state rather than returning it. Every state change must go through here so
    /// that Refresh applies the pause menu and time scale.
    /// </summary>
    public void GetState(GameState State)
    {
        CurrentState = State;

        Refresh();
    }
    // Start is called before the first frame update
    void Start()
    {
        // This applies the initial state chosen in the inspector.
        Refresh();
    }

    // Update is called once per frame
    void Update()
    {
        // Escape works in InGame, GameOver and PouseGame; pressing it while already paused just
        // pauses again.
        if (CurrentState != GameState.InCotScene)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                GetState(GameState.PouseGame);
            }
        }
    }
    public void BtnContiniue()
    {
        GetState(GameState.InGame);
    }
    public void Btn_LoadLevel(string Name)
    {
        SceneManager.LoadScene(Name);
    }

    /// <summary>
    /// Each "Save" value loads its own scene; 15 and 16 both load "red room". Any other value, such
    /// as 4 or the default 0, loads nothing.
    /// </summary>
    public void bte_restart()
    {
        if (PlayerPrefs.GetInt("Save") == 1)
        {
            SceneManager.LoadScene("level 3");
        }
        else if (PlayerPrefs.GetInt("Save") == 2)
        {
            SceneManager.LoadScene("level 4");
        }
        else if (PlayerPrefs.GetInt("Save") == 3)
        {
            SceneManager.LoadScene("level5-2");
        }
        else if (PlayerPrefs.GetInt("Save") == 5)
        {
            SceneManager.LoadScene("hotel 1");
        }
        else if (PlayerPrefs.GetInt("Save") == 6)
        {
            SceneManager.LoadScene("level5-1");
        }
        else if (PlayerPrefs.GetInt("Save") == 7)
        {
            SceneManager.LoadScene("level 10");
        }
        else if (PlayerPrefs.GetInt("Save") == 8)
        {
            SceneManager.LoadScene("level 11-1");
        }
        else if (PlayerPrefs.GetInt("Save") == 13)
        {
            SceneManager.LoadScene("level 11-2");
        }
        else if (PlayerPrefs.GetInt("Save") == 14)
        {
            SceneManager.LoadScene("level 11-3");
        }
        else if (PlayerPrefs.GetInt("Save") == 9)
        {
            SceneManager.LoadScene("level 10-1");
        }
        else if (PlayerPrefs.GetInt("Save") == 12)
        {
            SceneManager.LoadScene("level 10-2");
        }
        else if (PlayerPrefs.GetInt("Save") == 11)
        {
            SceneManager.LoadScene("level 10-3");
        }
        else if (PlayerPrefs.GetInt("Save") == 10)
        {
            SceneManager.LoadScene("level 10-4");
        }
        else if (PlayerPrefs.GetInt("Save") == 16)
        {
            SceneManager.LoadScene("red room");
        }

        else if (PlayerPrefs.GetInt("Save") == 15)
        {
            SceneManager.LoadScene("red room");
        }
        else if (PlayerPrefs.GetInt("Save") == 17)
        {
            SceneManager.LoadScene("hotel 4");
        }
        else if (PlayerPrefs.GetInt("Save") == 18)
        {
            SceneManager.LoadScene("level 11 hotel room 1");
        }
        else if (PlayerPrefs.GetInt("Save") == 19)
        {
            SceneManager.LoadScene("hotel 9");
        }



    }

    private void Refresh()
    {
        switch (CurrentState)
        {
            case GameState.InGame:
                PouseMeno.SetActive(false);
                // Setting timeScale back to 1 restarts deltaTime-based movement and scaled
                // WaitForSeconds waits.
                Time.timeScale = 1;
                break;

            case GameState.PouseGame:
                PouseMeno.SetActive(true);
                // timeScale 0 freezes deltaTime, so chasers stop moving and scaled coroutine waits
                // stop counting.
                Time.timeScale = 0;
                break;

            // GameOver and InCotScene leave the menu and timeScale as they were before.
            case GameState.GameOver:

                break;
            case GameState.InCotScene:

                break;

        }

    }

}
