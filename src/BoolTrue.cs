/*
 * Clicking this object's collider sets anim to true on the CotScene14 found when it started.
 */
using UnityEngine;

public class BoolTrue : MonoBehaviour {
    CotScene14 _cot;
    // Use this for initialization
    void Start () {
        _cot = FindObjectOfType<CotScene14>();
        
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    private void OnMouseDown()
    {
        _cot.anim = true;
    }
}
