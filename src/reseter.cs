/*
 * Resets the rotation of three car objects to zero.
 */
using UnityEngine;

public class reseter : MonoBehaviour {
	public GameObject car1;
	public GameObject car2;
	public GameObject car3;

	void Start () {
	

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Ressett()
		{
		// Only world rotation is reset. Position and velocity stay as they are.
		car1.transform.eulerAngles = new Vector3(0,0,0);
		car2.transform.eulerAngles = new Vector3(0,0,0);
		car3.transform.eulerAngles = new Vector3(0,0,0);

	}
	
}
