using UnityEngine;
using System.Collections;

/// <summary>
/// Handles the accept and reject buttons on the start screen.
/// </summary>
public class startScript : MonoBehaviour {
	
	public GameObject camera1;
	public GameObject image1;
	public GameObject image2;

	void Start () {
	

	}
	
	void Update () {

	
	}

	public void accept()
	{

	// The swap is delayed by a coroutine, and WaitForSeconds uses scaled time.
	StartCoroutine (onClick());
	
	
	}

	public IEnumerator onClick()
	{
	yield return new WaitForSeconds (1f);
	image1.SetActive(false);
	image2.SetActive(true);
	}


	 public void reject()
	{
	Application.LoadLevel ("mainmenu");
	
	
	}


}
