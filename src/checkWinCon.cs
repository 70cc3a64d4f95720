using UnityEngine;

/// <summary>
/// Win check for four targets: every frame in which all four surrender objects are active, it
/// schedules dance after 2 seconds and Panel after 10 seconds. Dance hides the player, camera, map,
/// timer and controls and shows the dancing figure, and Panel then shows the win screen.
/// </summary>
public class checkWinCon : MonoBehaviour {
	
	
	public GameObject youWin;
	public GameObject surrender1;
	public GameObject surrender2;
	public GameObject surrender3;
	public GameObject surrender4;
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
		
		if(surrender1.activeInHierarchy && surrender2.activeInHierarchy && surrender3.activeInHierarchy && surrender4.activeInHierarchy){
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
	}
	
	public void Panel() {
		youWin.SetActive (true);
	}
}
