using UnityEngine;

/// <summary>
/// Win check for one target: every frame in which the surrender object is active, it schedules
/// dance after 2 seconds, which also hides the walk joystick, and Panel after 10 seconds to show
/// the win screen.
/// </summary>
public class checkWin2 : MonoBehaviour {
	
	
	public GameObject youWin;
	public GameObject surrender1;
	public GameObject walkjoystick;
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
		
		if(surrender1.activeInHierarchy){
			Invoke ("dance", 2);
			Invoke ("Panel", 10F);
		}
		
		
	}

	public void dance() {
		
		controls.SetActive (false);
		map.SetActive (false);
		characetr.SetActive (false);
		danceMan.SetActive (true);
		spiderCam.SetActive (false);
		timer.SetActive (false);
		walkjoystick.SetActive (false);

	}
	
	public void Panel() {
		youWin.SetActive (true);
	}
}
