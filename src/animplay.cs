/*
 * Play shows ramze and hands the cutscene state to the game manager; it relies on Start having
 * already found that manager.
 */
using UnityEngine;

public class animplay : MonoBehaviour {
    GmaeManager _GameManager;

    public GameObject ramze;

    // Use this for initialization
    void Start () {
        _GameManager = FindObjectOfType<GmaeManager>();
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void Play()
    {
        ramze.SetActive(true);
        _GameManager.GetState(GameState.InCotScene);
    }
}
