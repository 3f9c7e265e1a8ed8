/*
 * Each SND call puts the next MyDialog line into the shared GetDialog text box, wrapping to the
 * first line after the last. It then restarts the ShowDialog coroutine.
 */
using UnityEngine;

public class SendDialog : MonoBehaviour
{
    public string[] MyDialog;
    private int Number;
    private GetDialog _GetDialog;

    void Start()
    {
        _GetDialog = FindObjectOfType<GetDialog>();
    }

    public void SND()
    {
        if (Number < MyDialog.Length)
        {
            _GetDialog.TxtBox.text = MyDialog[Number];
            Number++;

            if (Number >= MyDialog.Length)
            {
                Number = 0;
            }
        }

        _GetDialog.StopCoroutine("ShowDialog");
        _GetDialog.StartCoroutine("ShowDialog");
    }
}
