/*
 * Backs the menu buttons. Continue maps the stored "Save" number to a scene name and loads it.
 * LevelScene starts fresh by zeroing "Save" and "reza" before loading a named scene, while Exit
 * and OpenUrl hand off to Application. Start resets Time.timeScale to 1 and caches a CotScene1 in
 * _cot.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class uimanager : MonoBehaviour
{

    private CotScene1 _cot;
    public GameObject con1;
    public GameObject con2;

    private void Start()
    {
        // Time.timeScale is global and persists across scene loads, so this undoes a pause left by
        // an earlier scene that froze time.
        Time.timeScale = 1;
        _cot = FindObjectOfType<CotScene1>();
        
    }

    /// <summary>
    /// Tests Save against fixed values in turn and loads the first match. Values 0 and 4, negatives
    /// and anything above 19 match nothing, so the call does nothing for them.
    /// </summary>
    public void Continue()
    {
        // Each branch calls GetInt again, but the value does not change during the call, so at
        // most one scene loads. With no stored key GetInt returns 0, which loads nothing.
        if (PlayerPrefs.GetInt("Save") == 1)
        {
            SceneManager.LoadScene("level 3");
        }
        else
        {
            if (PlayerPrefs.GetInt("Save") == 2)
            {
                SceneManager.LoadScene("level 4");
            }
            else
            {
                if (PlayerPrefs.GetInt("Save") == 3)
                {
                    SceneManager.LoadScene("level5-2");
                }
                else
                {
                    if (PlayerPrefs.GetInt("Save") == 5)
                    {
                        // Save 5 resumes in hotel 1, while 4 has no branch, so a stored 4 leaves
                        // the menu open.
                        SceneManager.LoadScene("hotel 1");
                    }
                    else
                    {
                        if (PlayerPrefs.GetInt("Save") == 6)
                        {
                            SceneManager.LoadScene("level5-1");
                        }
                        else
                        {
                            if (PlayerPrefs.GetInt("Save") == 7)
                            {
                                SceneManager.LoadScene("level 10");
                            }
                            else
                            {
                                if (PlayerPrefs.GetInt("Save") == 8)
                                {
                                    SceneManager.LoadScene("level 11-1");
                                }
                                else
                                {
                                    if (PlayerPrefs.GetInt("Save") == 13)
                                    {
                                        SceneManager.LoadScene("level 11-2");
                                    }
                                    else
                                    {
                                        if (PlayerPrefs.GetInt("Save") == 14)
                                        {
                                            SceneManager.LoadScene("level 11-3");
                                        }
                                        else
                                        {
                                            if (PlayerPrefs.GetInt("Save") == 15)
                                            {
                                                // Saves 8 and 15 both load level 11-1, so anything
                                                // that must differ between them has to read Save
                                                // after loading, as save9's Awake does with its
                                                // range tests.
                                                SceneManager.LoadScene("level 11-1");
                                            }
                                            else
                                            {
                                                // The tests are not in numeric order (9 after 15,
                                                // then 12, 11, 10). Every value is distinct, so the
                                                // order never changes which scene loads.
                                                if (PlayerPrefs.GetInt("Save") == 9)
                                                {
                                                    SceneManager.LoadScene("level 10-1");
                                                }
                                                else
                                                {
                                                    if (PlayerPrefs.GetInt("Save") == 12)
                                                    {
                                                        SceneManager.LoadScene("level 10-2");
                                                    }
                                                    else
                                                    {
                                                        // Worked example: Save 11 fails every earlier test
                                                        // and matches here, loading level 10-3. Likewise 9,
                                                        // 12 and 10 map to level 10-1, 10-2 and 10-4.
                                                        if (PlayerPrefs.GetInt("Save") == 11)
                                                        {
                                                            SceneManager.LoadScene("level 10-3");
                                                        }
                                                        else
                                                        {
                                                            if (PlayerPrefs.GetInt("Save") == 10)
                                                            {
                                                                SceneManager.LoadScene("level 10-4");
                                                            }
                                                            else
                                                            {
                                                                if (PlayerPrefs.GetInt("Save") == 16)
                                                                {
                                                                    SceneManager.LoadScene("red room");
                                                                }
                                                                else
                                                                {
                                                                    if (PlayerPrefs.GetInt("Save") == 17)
                                                                    {
                                                                        SceneManager.LoadScene("hotel 4");
                                                                    }
                                                                    else
                                                                    {
                                                                        if (PlayerPrefs.GetInt("Save") == 18)
                                                                        {
                                                                            SceneManager.LoadScene("level 11 hotel room 1");
                                                                        }
                                                                        else
                                                                        {
                                                                            if (PlayerPrefs.GetInt("Save") == 19)
                                                                            {
                                                                                // Save 19 is the highest value handled, and any
                                                                                // larger value falls through every test without
                                                                                // loading.
                                                                                SceneManager.LoadScene("hotel 9");
                                                                            }
                                                                        }

                                                                        
                                                                    }

                                                                }

                                                            }

                                                        }

                                                    }

                                                }

                                            }

                                        }

                                    }

                                }

                            }

                        }

                    }

                }

            }

        }
    }

    /// <summary>
    /// Used to start over. Clearing Save means Continue loads nothing until a checkpoint writes a
    /// value again, and reza is reset to 0 as well.
    /// </summary>
    public void LevelScene(string NameLevel)
    {
        PlayerPrefs.SetInt("Save", 0);
        PlayerPrefs.SetInt("reza", 0);
        SceneManager.LoadScene(NameLevel);
    }

    /// <summary>
    /// Application.Quit has no effect inside the Unity editor and only closes a built player.
    /// </summary>
    public void Exit()
    {
        Application.Quit();
    }

    /// <summary>
    /// Passes Url unchanged to Application.OpenURL, which asks the platform to open it, normally in
    /// the default browser.
    /// </summary>
    public void OpenUrl(string Url)
    {
        Application.OpenURL(Url);
    }
}
