/*
 * ShowDialog shows DialogBox for two seconds and then hides it. It has to be run through
 * StartCoroutine; calling it directly only creates the iterator.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class GetDialog : MonoBehaviour
{
    public Text TxtBox;
    public GameObject DialogBox;
    public IEnumerator ShowDialog()
    {
        DialogBox.SetActive(true);
        yield return new WaitForSeconds(2);
        DialogBox.SetActive(false);
    }
}
