/*
 * Intro sequence: slow motion, then the UI and robots appear, then the level chosen earlier loads.
 */
using UnityEngine;

public class sauccerScript : MonoBehaviour {
	
	public GameObject canvas;
	public GameObject robots;


	void Start () {
		Time.timeScale = 0.3f;
		// Invoke delays use scaled time. At 0.3 speed, 1.8 s takes about 6 real seconds.
		Invoke ("Sauccer", 1.8f);
		Invoke ("levelLoad", 3.9f);

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Sauccer()
	{

		Time.timeScale = 1f;
		canvas.SetActive (true);
		robots.SetActive (true);

	}

	public void levelLoad()
	{

		// This reads the name that level_selection stored under "leveltoloadz".
		string leveltobeloaded = PlayerPrefs.GetString("leveltoloadz");
		Application.LoadLevel (leveltobeloaded);

	}
}
