/*
 * Opening cutscene started by Onclick: it sets the jump animation, then a chain of Invoke calls
 * hides the plane, starts a second jump, fades, switches to the scene camera and thief, enables
 * the player and controls, and finally hides the canvas panel. Start hides the map until
 * switchSpider shows it again.
 */
using UnityEngine;

public class jumpScript : MonoBehaviour
{
	
	public GameObject camera2;
	public GameObject image2;
	
	public Animator animJump; 
	public GameObject plane;
	public Animator jump2;
	public GameObject panelFade;
	public GameObject spiderVideo;
	public GameObject swoosh;
	
	public GameObject Player;
	
	public GameObject mainCam;
	public GameObject sceneCam;
	public GameObject thief;
	
	public GameObject controls;
	public GameObject map;
	public GameObject fightButtons;
	public GameObject canvasPanel;

	
	
	
	// Use this for initialization
	void Start ()
	{
		map.SetActive (false);
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		
	}
	
	public void Onclick ()
	{
		image2.SetActive(false);
		camera2.SetActive(true);
		swoosh.SetActive(true);
		animJump.SetBool("jump",true);
		Invoke ("wait", 0.32F);
		// Invoke counts game time, so switchSpider at 5 fires after 1.9 game seconds at 0.5 speed
		// (3.8 real) plus 3.1 at 0.6 speed (about 5.2 real), roughly 9 real seconds after the
		// click.
		Time.timeScale = 0.5f;
		Invoke ("jump22", 1.9F);
		Invoke ("fadeAnim", 3.3f);
		Invoke ("switchSpider", 5f);
		Invoke ("playerOn", 10F);
		Invoke ("CanvasOff", 12F);
		
		
		
	}
	
	public void wait ()
	{
		plane.SetActive (false);
	}
	
	public void jump22 ()
	{
		jump2.SetBool ("jump2", true);
		Time.timeScale = 0.6f;
	}
	
	public void fadeAnim ()
	{
		panelFade.SetActive (true);
		
	}
	
	public void switchSpider ()
	{
		map.SetActive(true);
		mainCam.SetActive(false);
		spiderVideo.SetActive(false);
		sceneCam.SetActive(true);
		thief.SetActive(true);
		// Time returns to normal speed before playerOn and CanvasOff fire.
		Time.timeScale = 1f;
	}
	
	public void playerOn ()
	{
		sceneCam.SetActive (false);
		canvasPanel.SetActive (true);
		Player.SetActive (true);
		controls.SetActive(true);
		fightButtons.SetActive(true);
		
			
	}
	
	public void CanvasOff ()
	{
		canvasPanel.SetActive (false);
	}
	
	
}
