using UnityEngine;

public class play : MonoBehaviour
{
    public Animator _cansvs;
    // Start is called before the first frame update
    void Start()
    {
        _cansvs.Play("meno2");
        _cansvs.Play("meno1");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
