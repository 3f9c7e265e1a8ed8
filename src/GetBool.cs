/*
 * On Start, places the player at a fixed position chosen by the PlayerPrefs int "reza". An index k
 * from 1 to 8 counts only when xpos[k] is true, so xpos needs at least nine entries; index 0 is
 * never read.
 */
using UnityEngine;

public class GetBool : MonoBehaviour
{
    private sendbool _sendbool;
    public GameObject player;
    public bool[] xpos;
    // Start is called before the first frame update
    void Start()
    {
        _sendbool = FindObjectOfType<sendbool>();

        // "reza" holds one value, so at most one of these blocks can move the player. If the key
        // is missing, GetInt returns 0 and the player stays where it is.
        if (xpos[1] == true)
        {
            if (PlayerPrefs.GetInt("reza") == 1)
            {

                print("1");
                player.transform.position = new Vector2(180.64f, 1.887025f);

            }
        }


        if (xpos[2] == true)
        {
            if (PlayerPrefs.GetInt("reza") == 2)
            {
                // Example: with xpos[2] true and "reza" 2, the player goes to (32.84, -0.2168534).
                player.transform.position = new Vector2(32.84f, -0.2168534f);


            }
        }

        if (xpos[3] == true)
        {
            if (PlayerPrefs.GetInt("reza") == 3)
            {
                player.transform.position = new Vector2(23.88f, -0.2168534f);

            }
        }
        if (xpos[4] == true)
        {
            if (PlayerPrefs.GetInt("reza") == 4)
            {
                player.transform.position = new Vector2(23.64f, -0.5984054f);


            }
        }
        if (xpos[5] == true)
        {
            if (PlayerPrefs.GetInt("reza") == 5)
            {
                player.transform.position = new Vector2(19.37f, -0.99f);

            }
        }
        if (xpos[6] == true)
        {
            if (PlayerPrefs.GetInt("reza") == 6)
            {
                // This is the only target with negative x.
                player.transform.position = new Vector2(-21.37f, -0.99f);

            }
        }

        if (xpos[7] == true)
        {
            if (PlayerPrefs.GetInt("reza") == 7)
            {
                player.transform.position = new Vector2(23.98f, -3.79f);


                print("ok");

            }
        }

        if (xpos[8] == true)
        {
            if (PlayerPrefs.GetInt("reza") == 8)
            {
                player.transform.position = new Vector2(4.58f, -0.2168534f);


                print("ok");

            }
        }


    }

    // Update is called once per frame
    void Update()
    {




    }

}
