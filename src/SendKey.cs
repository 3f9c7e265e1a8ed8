/*
 * Get turns on the GetKey entry at index Number and may store NumberSave under "Save". It may also
 * swap ghofle off and nextlevel on, and then hides its own object.
 */
using UnityEngine;

public class SendKey : MonoBehaviour
{
    private GetKey _GetKey;

    public int Number;
    public int NumberSave;
    public bool HaveSave;

    public bool haveopen;

    public GameObject ghofle;
    public GameObject nextlevel;

    void Start()
    {
        _GetKey = FindObjectOfType<GetKey>();
    }

    public void Get()
    {
        _GetKey.Key[Number].SetActive(true);

        if (HaveSave)
        {
            PlayerPrefs.SetInt("Save", NumberSave);
        }

        if (haveopen)
        {
            ghofle.SetActive(false);
            nextlevel.SetActive(true);
        }

        gameObject.SetActive(false);
    }
}
