/*
 * Enemy health bar driven by punches: each trigger tagged Punch plays a sound, subtracts 13 and
 * scales the bar's x to the remaining fraction. When the fraction reaches zero, it hides the
 * health canvas and cube, fires death, and schedules dance at 2 seconds and the win panel at 11
 * seconds.
 */
using UnityEngine;

public class healthEnenmy : MonoBehaviour {

	public GameObject HealthCanvas;
	public GameObject MyHealthBar;

	public Animator anim;

	public AudioSource audi;

	public GameObject winPanel;
	public GameObject danceMan;

	public GameObject cube;

	public float health = 100f;
	public float cur_health;
	public GameObject characetr;
	public GameObject spiderCam;
	public GameObject controls;
	public GameObject buttons;

	// Use this for initialization
	void Start () {
	
		cur_health = health;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	 void OnTriggerEnter(Collider col) {

		if (col.gameObject.tag == "Punch") {

			audi.Play ();
			cur_health = cur_health - 13f;
			// With health 100, seven punches leave 9 (fraction 0.09) and the eighth leaves -4
			// (fraction -0.04), so the eighth punch triggers death.
			float calc_health = cur_health / health;
			if (calc_health <= 0f) {
				HealthCanvas.SetActive(false);
				anim.SetTrigger("death");
				cube.SetActive(false);
				Invoke("dance", 2);
				Invoke("Panel", 11f);
			
			} 
		HealthBarControl (calc_health);

		}
	}

	public void HealthBarControl(float myHealth)
	{
		MyHealthBar.transform.localScale = new Vector3 (myHealth, MyHealthBar.transform.localScale.y, MyHealthBar.transform.localScale.z);
	}

	public void Panel() {

		winPanel.SetActive (true);
	}

	public void dance() {

		characetr.SetActive (false);
		danceMan.SetActive (true);
		spiderCam.SetActive (false);
		controls.SetActive (false);
		buttons.SetActive (false);
	}
}
