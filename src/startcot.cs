using UnityEngine;

public class startcot : MonoBehaviour
{
    cotcscene2 _cotcscene2;

    public bool srt;
    // Start is called before the first frame update
    void Start()
    {
        _cotcscene2 = FindObjectOfType<cotcscene2>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void cotstart()
    {
        _cotcscene2.fight = true;
    }
}
