/*
 * Sound toggle that stores the choice in PlayerPrefs "sound" (1 on, 0 off), pauses or resumes all
 * audio, and swaps the two icons.
 */
using UnityEngine;

public class sound : MonoBehaviour {

    public GameObject musicon;
    public GameObject musicoff;

	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void soundon()
	{
    PlayerPrefs.SetInt ("sound", 1);
	AudioListener.pause = false;
    musicon.SetActive(true);
    musicoff.SetActive(false);
	}

	public void soundoff()
	{
    PlayerPrefs.SetInt ("sound", 0);
	// AudioListener.pause stops all audio globally, not only music.
	AudioListener.pause = true;
    musicon.SetActive(false);
    musicoff.SetActive(true);
	}
}
