/*
 * On Awake, if the stored Save value is above 4 (0 when unset), moves Player to x = Xpos keeping y
 * and z, activates each EnableObjects entry and deactivates each DesibelObjects entry.
 */
using UnityEngine;

public class save5 : MonoBehaviour
{
    public GameObject Player;
    public float Xpos;
    public GameObject[] DesibelObjects;
    public GameObject[] EnableObjects;
    public GameObject usb;
    void Awake()
    {
        if (PlayerPrefs.GetInt("Save") > 4)
        {
            Player.transform.position
            = new Vector3(Xpos, Player.transform.position.y, Player.transform.position.z);
            for (int i = 0; i < EnableObjects.Length; i++)
            {
                EnableObjects[i].SetActive(true);
            }
            for (int j = 0; j < DesibelObjects.Length; j++)
            {
                DesibelObjects[j].SetActive(false);
            }
        }
    }
}
