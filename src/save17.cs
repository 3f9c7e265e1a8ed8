/*
 * On Awake, a stored Save value above 16 (0 when unset) activates EnableObjects and deactivates
 * DesibelObjects. When pos is set it also moves Player to x = Xpos, keeping y and z; otherwise the
 * scene is left as built.
 */
using UnityEngine;

public class save17 : MonoBehaviour
{
    public bool pos;
    public GameObject Player;
    public GameObject klid;
    public float Xpos;
    public GameObject chagho;
    public GameObject hand;
    public GameObject[] DesibelObjects;
    public GameObject[] EnableObjects;
    void Awake()
    {
        if (PlayerPrefs.GetInt("Save") > 16)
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
    }
}
