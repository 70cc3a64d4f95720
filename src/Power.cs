/*
 * Tracks the player's health against traffic-car collisions, shows it on a fill-image bar and, at
 * zero, plays death, hides the controls and later shows the lose panel and freezes time.
 */
using UnityEngine;
using UnityEngine.UI;

public class Power : MonoBehaviour {

	public Image HealthBar;
	public GameObject youLose;
	public Animator anim;
	public GameObject deathCam;
	public GameObject joystick;
	public GameObject timeButtons;
	float cur_health;
	float health = 100;
	float passingHealth;

	// Use this for initialization
	void  Start (){

		cur_health = health;


	}

	// Update is called once per frame
	void Update () {
	
	}




	void OnCollisionEnter(Collision col){
		
		if(col.gameObject.tag == "TrafficCar"){
			
			// Each traffic-car hit removes 7 of the 100 health, so the first hit leaves a fraction
			// of 93/100 = 0.93.
			cur_health = cur_health - 7;
			
			float calc_health = cur_health/health;
			Debug.Log(calc_health);
			
			// The 15th hit takes health from 2 to -5, which is the first value at or below zero.
			if(calc_health <= 0)
			{

				anim.Play ("death");
				deathCam.SetActive(true);
				joystick.SetActive(false);
				timeButtons.SetActive(false);
				// Both delayed calls fire after 5 seconds, giving the death animation time to
				// play.
				Invoke("youlosepanel",5);
				Invoke ("timeEnd", 5);

				
			}
			HealthBarControl(calc_health);
			
		}
	}	

	
	public void HealthBarControl(float myHealth){
		
		// Image.fillAmount clamps to the range 0 to 1, so a negative fraction shows an empty bar.
		HealthBar.fillAmount = myHealth;
		
	}
	void youlosepanel(){
		youLose.SetActive(true);
	}
	void timeEnd(){
		Time.timeScale = 0;
	}
}
