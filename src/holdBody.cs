/*
 * Pick-up trigger for four bodies: an object tagged hold, hold1, hold2 or hold3 shows its own
 * panel, and one second later swaps the lying body for the carried one and hides that panel. Each
 * tag has its own pair of delayed methods, so panels and bodies line up by tag in the same order,
 * with the fourth pick-up also deactivating the scream sound.
 */
using UnityEngine;


public class holdBody : MonoBehaviour {
	
	public GameObject panel;
	public GameObject panel2;
	public GameObject panel3;
	public GameObject panel4;

	public GameObject deadBody;
	public GameObject deadBody1;
	public GameObject deadBody2;
	public GameObject deadBody3;

	public GameObject holddeadBody;
	public GameObject holddeadBody1;
	public GameObject holddeadBody2;
	public GameObject holddeadBody3;

	public GameObject screamSound;




	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnTriggerEnter(Collider col) {

		if (col.gameObject.tag == "hold") {
			panel.SetActive(true);
			// Both calls share the one-second delay, so the body swap and the panel hide happen
			// together.
			Invoke ("Onclick", 1f);
			Invoke ("canvasOff", 1f);
		} 
		else if (col.gameObject.tag == "hold1") {
			panel2.SetActive(true);
			Invoke("Onclick1", 1f);
			Invoke("canvasOff2", 1f);
		}
		else if (col.gameObject.tag == "hold2") {
			panel3.SetActive(true);
			Invoke("Onclick2", 1f);
			Invoke("canvasOff3", 1f);
		}
		
		else if (col.gameObject.tag == "hold3") {
			panel4.SetActive(true);
			Invoke("Onclick3", 1f);
			Invoke("canvasOff4", 1f);
		}

	}
	

	public void Onclick()
	{
		holddeadBody.SetActive (true);
		deadBody.SetActive(false);
	
	}
	
	public void Onclick1()
	{
		holddeadBody1.SetActive (true);
		deadBody1.SetActive(false);
		

	}

	public void Onclick2()
	{
		holddeadBody2.SetActive (true);
		deadBody2.SetActive(false);
	}

	public void Onclick3()
	{
		holddeadBody3.SetActive (true);
		deadBody3.SetActive(false);
		screamSound.SetActive(false);
	}

	public void canvasOff() {
		panel.SetActive (false);	
	}

	public void canvasOff2() {
		panel2.SetActive (false);	
	}

	public void canvasOff3() {
		panel3.SetActive (false);	
	}

	public void canvasOff4() {
		panel4.SetActive (false);	
	}

}
