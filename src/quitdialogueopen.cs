/*
 * Opens the exit dialog while Escape is held.
 */
using UnityEngine;

public class quitdialogueopen : MonoBehaviour {
	
	public GameObject exitdialoguebox;
	
	void Start () {
	

	}
	
	void Update () {
	
	// Clears the global audio pause on every frame.
	AudioListener.pause = false;
	if(Input.GetKey(KeyCode.Escape) == true)
	{
	exitdialoguebox.SetActive (true);

	}
	}
}
