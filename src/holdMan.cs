using UnityEngine;

public class holdMan : MonoBehaviour {

	public Animator anim;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void hold() {
		// Play switches straight to holdMan with no transition from the current state.
		anim.Play("holdMan");
	}
}
