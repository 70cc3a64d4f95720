using UnityEngine;

public class idleButton : MonoBehaviour {

	public Animator anim;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Jumps directly to idle1, with no blend from the current state.
	/// </summary>
	public void idle() {
		anim.Play("idle1");
	}
}
