using UnityEngine;

public class trafficCollision : MonoBehaviour {

	public GameObject youLose;
	public Animator anim;
	public GameObject deathCam;
	public GameObject joystick;
	public GameObject timeButtons;

	void Start () {
	

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// When a "TrafficCar" enters the trigger, this plays the death animation, switches to the
	/// death camera, hides the controls and shows the lose panel 3 s later.
	/// </summary>
	private void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "TrafficCar") {
			anim.Play("death");
			deathCam.SetActive (true);
			joystick.SetActive(false);
			timeButtons.SetActive(false);
	
			// The delay gives the death animation time to play before the panel covers it.
			Invoke("losePanel", 3f);

		}
	}


	private void losePanel()
	{
	youLose.SetActive(true);
	
	}

}
