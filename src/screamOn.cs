/*
 * Shows the scream object while a "Player"-tagged collider is inside this trigger and hides it
 * when the player leaves.
 */
using UnityEngine;

public class screamOn : MonoBehaviour {
	
	public GameObject scream;

	void Start () {
	

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Unity calls this only if one of the two colliders is a trigger and one of them has a
	/// Rigidbody.
	/// </summary>
	private void OnTriggerEnter(Collider col)
	{
	if(col.gameObject.tag == "Player")
		{
		scream.SetActive(true);

		}

	}


	private void OnTriggerExit(Collider col)
	{
	if (col.gameObject.tag == "Player") {
		scream.SetActive (false);


	}
}
}
