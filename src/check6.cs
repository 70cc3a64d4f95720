using UnityEngine;

/// <summary>
/// Win check for ten targets: every frame in which all ten surrender objects are active, it
/// schedules dance after 2 seconds and Panel after 3.5 seconds. Dance hides the player, camera,
/// map, timer and controls and shows the dancing figure, and Panel then shows the win screen.
/// </summary>
public class check6 : MonoBehaviour {
	
	
	public GameObject youWin;
	public GameObject surrender1;
	public GameObject surrender2;
	public GameObject surrender3;
	public GameObject surrender4;
	public GameObject surrender5;
	public GameObject surrender6;
	public GameObject surrender7;
	public GameObject surrender8;
	public GameObject surrender9;
	public GameObject surrender10;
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
		
		// All ten references must be assigned, because each one is dereferenced every frame.
		if(surrender1.activeInHierarchy && surrender2.activeInHierarchy && surrender3.activeInHierarchy && surrender4.activeInHierarchy && surrender5.activeInHierarchy && surrender6.activeInHierarchy && surrender7.activeInHierarchy && surrender8.activeInHierarchy && surrender9.activeInHierarchy && surrender10.activeInHierarchy){
			Invoke ("dance", 2);
			// Panel follows dance by 1.5 seconds, since both delays start from the same frame.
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
