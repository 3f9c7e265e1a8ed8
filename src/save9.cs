/*
 * On Awake, reads the "Save" preference and sets the scene up to match. Above 8 it may move the
 * player to Xpos and flips two object lists, and narrower ranges turn on chagho, klid or hand.
 */
using UnityEngine;

public class save9 : MonoBehaviour
{

    public GameObject Player;
    public GameObject klid;
    public GameObject hand;
    public float Xpos;
    public bool pos;
    public GameObject chagho;
    public GameObject[] DesibelObjects;
    public GameObject[] EnableObjects;

    private void Awake()
    {
        // Awake runs before Start on scene load, so objects are set before other scripts look them
        // up.
        if (PlayerPrefs.GetInt("Save") > 8)
        {
            if (pos)
            {
                Player.transform.position = new Vector3(Xpos, Player.transform.position.y, Player.transform.position.z);
            }

            for (int i = 0; i < EnableObjects.Length; i++)
            {
                EnableObjects[i].SetActive(true);
            }

            for (int i = 0; i < DesibelObjects.Length; i++)
            {
                DesibelObjects[i].SetActive(false);
            }
        }

        // Integer ranges: chagho shows for 10 to 14, klid only for 14, and hand only for 16.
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
    }
}
