/*
 * Player controller that, each physics step, feeds the joystick axes into the animator's speed
 * parameters and exposes button methods for jump, kick, punch and fly. Kick and punch each enable
 * their own hit collider and schedule a method that disables it 1.5 seconds later. Fly shows the
 * flight controls, plays the flight animation and hides the fly button.
 */
using UnityEngine;

public class characterscriptNew : MonoBehaviour {
	
	public float speed = 3f;

	public float h;
	public float v;

	Rigidbody rigi;
	Vector3 Movement;
	public Animator anim;

	public float var;
	public float har;

	public GameObject flybutton;
	public GameObject controls;
	public Collider col;
	public Collider col2;


	// Use this for initialization
	void Start () {

		rigi = GetComponent<Rigidbody>();

		anim = GetComponent<Animator>();

	}
	void Update () {

		var = rigi.velocity.x;
		har = speed;
	}

	void LateUpdate ()
	{
		
		
	}
	
	void FixedUpdate () {
		
		h = ETCInput.GetAxis ("Horizontal");
		v = ETCInput.GetAxis ("Vertical");
		
		anim.SetFloat("Speed", v);
		
		anim.SetFloat("SpeedN", v);
		
		// Forward input at or below zero becomes 0.1, so move always gets a small forward value;
		// the animator has already received the raw input above.
		if(v <= 0){
			v = 0.1f;
		}
		
		Debug.Log(v);
		
		move (h, v);
		
		
		
		
	}
	
	
	
	public void JumpForce()
	{
		anim.Play ("jumpCom");
	}
	
	public void KickAttack()
	{
		anim.Play ("kick");
		
		col2.enabled = true;
		
		Invoke ("colOn2", 1.5f);
	}
	
	public void PunchAttack()
	{
		anim.Play ("punch");
		col.enabled = true;
		
		Invoke ("colOn", 1.5f);
		
	}
	
	public void fly()
	{
		controls.SetActive (true);
		anim.Play ("hold&fly");
		flybutton.SetActive(false);
	}
	
	
	void move(float h,float v){
		
		Movement.Set (h,0f,v);
		
		Movement = Movement * Time.deltaTime * speed;
		
	}
	
	public void colOn(){
		col.enabled = false;
	}

	public void colOn2(){
		col2.enabled = false;
	}
	

}
