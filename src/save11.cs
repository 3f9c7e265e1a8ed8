/*
 * Applies stored progress on Awake. A Save value above 10 activates EnableObjects and deactivates
 * DesibelObjects, and when pos is set it moves Player to x = Xpos, keeping y and z. Further rules
 * then toggle single objects by range.
 */
using UnityEngine;

public class save11 : MonoBehaviour
{
    public bool pos;
    public GameObject Player;
    public GameObject klid;
    public float Xpos;
    public GameObject chagho;
    public GameObject door;
    public GameObject hand;
    public GameObject bat;
    public GameObject[] DesibelObjects;
    public GameObject[] EnableObjects;
    void Awake()
    {
        if (PlayerPrefs.GetInt("Save") > 10)
        {
            if (pos == true)
            {
                Player.transform.position
            = new Vector3(Xpos, Player.transform.position.y, Player.transform.position.z);
            }
            for (int i = 0; i < EnableObjects.Length; i++)
            {
                EnableObjects[i].SetActive(true);
            }
            for (int j = 0; j < DesibelObjects.Length; j++)
            {
                DesibelObjects[j].SetActive(false);
            }
        }
        // The bat is hidden at every value from 12 upward.
        if (PlayerPrefs.GetInt("Save") >= 12)
        {
            bat.SetActive(false);
        }
        // Strict integer bounds: chagho appears for 10 to 14, klid only at 14 and hand only at 16.
        if (PlayerPrefs.GetInt("Save") > 9 && PlayerPrefs.GetInt("Save") < 15)
        {
            chagho.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Save") > 13 && PlayerPrefs.GetInt("Save") < 15)
        {
            klid.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Save") > 15 && PlayerPrefs.GetInt("Save") < 17)
        {
            hand.SetActive(true);
        }
        // These only log 11 or 12 to the console and change no state.
        if (PlayerPrefs.GetInt("Save") == 11)
        {
            print("11");
        }
        if (PlayerPrefs.GetInt("Save") == 12)
        {
            print("12");
        }
    }
}
