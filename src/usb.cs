using UnityEngine;

public class usb : MonoBehaviour
{
    public int Number;
    public int NumberSave;
    private GetKey _Getkey;
    public GameObject NextLevel;

    private GetDialog _GetDialog;
    private int NormalNumber;
    public string[] NormalDialogs;
    private int KeyDialogNumber;
    public string[] KeyDialogs;
    public bool HaveSave;

    // Start is called before the first frame update
    void Start()
    {
        _Getkey = FindObjectOfType<GetKey>();
        _GetDialog = FindObjectOfType<GetDialog>();
    }
    public void Use()
    {
        if (_Getkey.KeyEnabled[Number])
        {
            NextLevel.SetActive(true);
            gameObject.SetActive(false);

            _Getkey.Key[Number].SetActive(false);

            if (HaveSave)
            {
                PlayerPrefs.SetInt("Save", NumberSave);
            }
        }
        else
        {
            if (_Getkey.Key[Number].activeSelf &&
                !_Getkey.KeyEnabled[Number])
            {
                if (KeyDialogNumber < KeyDialogs.Length)
                {
                    _GetDialog.TxtBox.text = KeyDialogs[KeyDialogNumber];
                    KeyDialogNumber++;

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
                if (!_Getkey.Key[Number].activeSelf)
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
