using UnityEngine;

// این اسکریپت هر نوع کلیدی که بالاخره توسط بازیکن برداشته می شود را مدیریت می کند و آن را آماده استفاده می کند
//getkey یعنی گرفتن کلید
public class GetKey : MonoBehaviour
{
    public bool keyPressed;
    public int keyNumberPressed;
    public GameObject[] Key;
    public GameObject[] ImgEnable;
    public bool[] KeyEnabled;
    //انتخاب کلید 
    public void Enable(int Number)
    {
        for (int i = 0; i < Key.Length; i++)
        {
            if (ImgEnable[i] != null)
            {
                ImgEnable[i].SetActive(false);
            }

            KeyEnabled[i] = false;

        }

        ImgEnable[Number].SetActive(true);

        KeyEnabled[Number] = true;

        keyPressed = true;

        keyNumberPressed = Number;
    }
    //خاموش کردن
    public void Disable()
    {
        if (ImgEnable[keyNumberPressed] != null)
        {
            ImgEnable[keyNumberPressed].SetActive(false);
        }

        KeyEnabled[keyNumberPressed] = false;

        keyPressed = false;

        keyNumberPressed = 0;

    }

}
