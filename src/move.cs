using UnityEngine;

public class move : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Moves 0.1 along local Z per frame, which is 6 units/s at 60 fps but 3 at 30.
		transform.Translate(0, 0, 0.1f);
		
	}
}
