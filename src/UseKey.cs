/*
 * Handles using an item gated on the GetKey entry at index Number. If that entry is enabled, it
 * shows the cut-scene object, optionally shows bat, hides itself and the key, and may store
 * NumberSave under "Save". Otherwise it shows a line from one of two rotating dialog lists in the
 * shared text box.
 */
using UnityEngine;

public class UseKey : MonoBehaviour
{
    public int Number;
    public int NumberSave;
    private GetKey _GetKey;
    public GameObject cotscene;

    private GetDialog _GetDialog;
    private int NormalNumber;
    public string[] NormalDialogs;
    private int KeyDialogNumber;
    public string[] KeyDialogs;
    public bool HaveSave;
    public Animator _black;
    public bool t;
    public GameObject bat;

    // Start is called before the first frame update
    void Start()
    {
        _GetKey = FindObjectOfType<GetKey>();
        _GetDialog = FindObjectOfType<GetDialog>();
    }

    public void Use()
    {
        // KeyEnabled and Key share the index Number, so both GetKey arrays need more than Number
        // entries.
        if (_GetKey.KeyEnabled[Number])
        {
            cotscene.SetActive(true);
            if (t)
            {
                bat.SetActive(true);
            }
            gameObject.SetActive(false);

            _GetKey.Key[Number].SetActive(false);

            if (HaveSave)
            {
                PlayerPrefs.SetInt("Save", NumberSave);
            }
        }
        else
        {
            // In this else branch KeyEnabled is false, so only activeSelf decides: a visible but
            // not enabled key cycles KeyDialogs.
            if (_GetKey.Key[Number].activeSelf &&
                !_GetKey.KeyEnabled[Number])
            {
                if (KeyDialogNumber < KeyDialogs.Length)
                {
                    _GetDialog.TxtBox.text = KeyDialogs[KeyDialogNumber];
                    KeyDialogNumber++;

                    // With three lines, successive calls show 0, 1, 2, 0. An empty array leaves
                    // the text as it is but still restarts ShowDialog.
                    if (KeyDialogNumber >= KeyDialogs.Length)
                    {
                        KeyDialogNumber = 0;
                    }
                }

                _GetDialog.StopCoroutine("ShowDialog");
                _GetDialog.StartCoroutine("ShowDialog");

            }
            else
            {
                if (!_GetKey.Key[Number].activeSelf)
                {
                    if (NormalNumber < NormalDialogs.Length)
                    {
                        _GetDialog.TxtBox.text = NormalDialogs[NormalNumber];
                        NormalNumber++;

                        if (NormalNumber >= NormalDialogs.Length)
                        {
                            NormalNumber = 0;
                        }
                    }

                    _GetDialog.StopCoroutine("ShowDialog");
                    _GetDialog.StartCoroutine("ShowDialog");
                }

            }
        }
    }

}
