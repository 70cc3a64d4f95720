using UnityEngine;

public class flyONwalkOff : MonoBehaviour {

	public GameObject joystick;
	public GameObject flybutton;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Only the Player tag triggers this. It hides joystick and shows the fly button again.
	/// </summary>
	void OnTriggerEnter(Collider col) {

		if (col.gameObject.tag == "Player") {
			joystick.SetActive(false);
			flybutton.SetActive(true);
		}
	}
}
