/*
 * Each SND call puts the next MyDialog line into the GetDialog text box, restarts that object's
 * ShowDialog coroutine and shows h1.
 */
using UnityEngine;
using UnityEngine.UI;

public class dialog : MonoBehaviour
{
    public string[] MyDialog;
    private int Number;
    private GetDialog _GetDialog;
    public GameObject h1;
    // Start is called before the first frame update
    void Start()
    {
        _GetDialog = FindObjectOfType<GetDialog>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void SND()
    {
        if(Number < MyDialog.Length)
        {
            _GetDialog.TxtBox.text = MyDialog[Number];
            Number += 1;
            // With three lines, Number goes to 1, then 2, then 3, which wraps to 0, so the dialog
            // cycles.
            if (Number >= MyDialog.Length)
            {
                Number = 0;
            }
        }
        _GetDialog.StopCoroutine("ShowDialog");
        _GetDialog.StartCoroutine("ShowDialog");
        h1.SetActive(true);
    }
}
