/*
 * Win check for three targets: every frame in which all three surrender objects are active, it
 * schedules dance after 2 seconds and Panel after 3.5 seconds. Dance swaps the player, camera,
 * map, timer and controls for the dancing figure, and Panel shows the win screen.
 */
using UnityEngine;

public class check1 : MonoBehaviour {


	public GameObject youWin;
	public GameObject surrender1;
	public GameObject surrender2;
	public GameObject surrender3;
	public Animator anim;
	public GameObject danceMan;
	public GameObject characetr;
	public GameObject spiderCam;
	public GameObject controls;
	public GameObject map;
	public GameObject timer;


	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
		if(surrender1.activeInHierarchy && surrender2.activeInHierarchy && surrender3.activeInHierarchy){
			Invoke ("dance", 2);
			Invoke ("Panel", 3.5F);
		}


	}

	public void dance() {

		controls.SetActive (false);
		map.SetActive (false);
		characetr.SetActive (false);
		danceMan.SetActive (true);
		spiderCam.SetActive (false);
		timer.SetActive (false);
	}
	
	public void Panel() {
		youWin.SetActive (true);
	}
}
