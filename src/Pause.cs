using UnityEngine;

public class Pause : MonoBehaviour {

	public GameObject pausemenu;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {




	}

	/// <summary>
	/// Freezes time and all audio. Whatever closes pausemenu has to restore both.
	/// </summary>
	public void OnMouseDown(){
		Time.timeScale = 0f;
		AudioListener.pause = true;

		pausemenu.SetActive (true);
	}
}
