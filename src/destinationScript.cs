/*
 * Drop-off trigger: when an object tagged hold, hold1, hold2 or hold3 enters, it shows the canvas,
 * hides the matching dead body and schedules canvasOff to hide the canvas again. The first three
 * tags also reveal the next cube and arrow, play idle, and swap the flight joystick for the fly
 * button and walk joystick. The hold3 tag instead shows the win object.
 */
using UnityEngine;

public class destinationScript : MonoBehaviour {

	public GameObject canvas;
	public GameObject deadbody;
	public GameObject deadbody2;
	public GameObject deadbody3;
	public GameObject deadbody4;
		
	public GameObject cube1;
	public GameObject cube2;
	public GameObject cube3;
	public GameObject arrow1;
	public GameObject arrow2;
	public GameObject arrow3;
	public GameObject win1;
	public Animator anim;
	public GameObject joystick;
	public GameObject flyButton;
	public GameObject walkJoystick;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag == "hold") {
			canvas.SetActive(true);
			deadbody.SetActive(false);
			Invoke("canvasOff", 1f);
			cube1.SetActive(true);
			arrow1.SetActive(true);
			anim.Play ("idle");
			joystick.SetActive(false);
			flyButton.SetActive(true);
			walkJoystick.SetActive(true);
		} else if (col.gameObject.tag == "hold1") {
			canvas.SetActive(true);
			deadbody2.SetActive(false);
			// The canvas stays up 1, 3 and 2 seconds for hold, hold1 and hold2, and 2 seconds for
			// hold3.
			Invoke("canvasOff", 3f);
			cube2.SetActive(true);
			arrow2.SetActive(true);
			anim.Play ("idle");
			joystick.SetActive(false);
			flyButton.SetActive(true);
			walkJoystick.SetActive(true);
		} else if (col.gameObject.tag == "hold2") {
			canvas.SetActive(true);
			deadbody3.SetActive(false);
			Invoke("canvasOff", 2f);
			cube3.SetActive(true);
			arrow3.SetActive(true);
			anim.Play ("idle");
			joystick.SetActive(false);
			flyButton.SetActive(true);
			walkJoystick.SetActive(true);
		} else if (col.gameObject.tag == "hold3") {
			canvas.SetActive(true);
			deadbody4.SetActive(false);
			win1.SetActive(true);
			Invoke ("canvasOff", 2f);
		}
	}

	public void canvasOff() {
		canvas.SetActive (false);	
	}
}
