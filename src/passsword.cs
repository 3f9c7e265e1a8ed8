/*
 * Runs a keypad. GetNumber fills mpassword one digit at a time and echoes each digit to mytxt, and
 * Clear resets the display to "000". tst compares the entry with truepas and shows "Error" or
 * "Open Door". A correct entry hides the panel after one second, restores the in-game state and
 * shows nextlevel, while Exit hides the panel at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class passsword : MonoBehaviour
{
    private int Number;
    public int[] mpassword;
    public int[] truepas;
    public Text mytxt;
    public bool Falsepas = false;
    public GameObject nextlevel;
    private GmaeManager _GameManager;
    // Start is called before the first frame update
    void Start()
    {
        _GameManager = FindObjectOfType<GmaeManager>();
    }
    public void GetNumber(int Num)
    {
        // Number is 0 after Clear or tst, so the first new digit replaces the placeholder or
        // result text.
        if(Number == 0)
        {
            mytxt.text = "";
        }
        Falsepas = false;
        // Once every slot is filled, further digits are ignored. With three slots, pressing 4, 7,
        // 1 shows "471", and a fourth press changes nothing.
        if (Number < mpassword.Length)
        {
            mpassword[Number] = Num;
            Number++;
            mytxt.text += Num.ToString();
        }
    }
    public void Clear()
    {
        for (int i = 0; i < mpassword.Length; i++)
        {
            mpassword[i] = 0;
        }
        mytxt.text = "000";
        Number = 0;
        Falsepas = false;
    }
    public void tst()
    {
        // Only the indices of truepas are compared, so mpassword needs at least that many slots.
        for (int i = 0; i < truepas.Length; i++)
        {
            if (mpassword[i] != truepas[i])
            {
                Falsepas = true;
            }
        }
        if (Falsepas)
        {
            mytxt.text = "Error";
        }
        else
        {
            mytxt.text = "Open Door";
            StartCoroutine(nameof(open));
        }
        Number = 0;
        System.Array.Clear(mpassword, 0, mpassword.Length);
    }
    public void Exit()
    {
        gameObject.SetActive(false);
        _GameManager.GetState(GameState.InGame);
    }
    public IEnumerator open()
    {
        yield return new WaitForSeconds(1f);
        gameObject.SetActive(false);
        _GameManager.GetState(GameState.InGame);
        nextlevel.SetActive(true);
    }
}
