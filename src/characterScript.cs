/*
 * Player controller that, each physics step, reads the joystick axes into the animator's speed
 * parameters, plays attack and jump animations when its public methods are called, and tracks
 * health. Awake sets currentHealth, and Start then looks up this object's Rigidbody, Animator and
 * AudioSource, plus the enemy's Animator and EnemyScript through en. A trigger tagged TrafficCar
 * plays a hit reaction and a sound and calls TakeDamage. When health reaches zero, the controls
 * are hidden and Wait, two seconds later, shows the lose screen and stops time.
 */
using UnityEngine;
using UnityEngine.UI;

public class characterScript : MonoBehaviour {
	
	public GameObject Controls;
	public GameObject YouLose;
	


	public float speed = 3f;

	public float h;
	public float v;
	Vector3 hitpoint;
	public Image HealthBar;

	Rigidbody rigi;
	Vector3 Movement;
	public Animator anim;

	public float startingHealth = 1f;
	public Megatron2AnimationStates currentState;
	public float currentHealth;
	public Animator EnemyAnimator;
	public EnemyAnimationScript enemy;
	private EnemyScript enemyScript;
	public GameObject en;
	bool damaged;
	bool isDead;
	AudioSource audi;
	private float attackDamage = 0.01f;

	public float var;
	public float har;

	public GameObject deathCam;
	public GameObject joystick;
	public GameObject timeButtons;
	public Collider col;


	// Use this for initialization
	void Start () {

		rigi = GetComponent<Rigidbody>();

		anim = GetComponent<Animator>();
		// en must be assigned and must carry an Animator, because the next line dereferences the
		// result.
		EnemyAnimator = en.GetComponent<Animator>();
		enemyScript = EnemyAnimator.gameObject.GetComponent<EnemyScript>();
		audi = GetComponent<AudioSource>();

	}
	void Awake()
	{
		// Awake runs before Start, so health is already at startingHealth before Start runs.
		currentHealth = startingHealth;
	}
	// Update is called once per frame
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
		
		// Backward input is clamped to zero only after the animator parameters are set, so the
		// animator still receives negative values while move does not.
		if(v <= 0){
			v = 0;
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
		currentState = Megatron2AnimationStates.kick;
		
		
	}

	public void PunchAttack()
	{
		anim.Play ("punch");
		currentState = Megatron2AnimationStates.punch;
		// The punch collider stays enabled for one second, until colOn disables it.
		col.enabled = true;
		
		Invoke ("colOn", 1f);
		
	}

	public void fly()
	{
		anim.Play ("flying");
	}


	void move(float h,float v){
	
		Movement.Set (h,0f,v);
		
		Movement = Movement * Time.deltaTime * speed;
		
	}
	
	
	
	

	public void TakeDamage (float amount, Vector3 hitpoint)
	{
		
		damaged = true;
		currentHealth -= amount;
		
		// The fill drops by the raw damage amount, so with startingHealth 1 and damage 0.01, each
		// hit removes 1% and 100 hits empty both the bar and the health.
		HealthBar.fillAmount -= amount;
		
		if (currentHealth <= 0f)
		{
			anim.Play("death");
			
			deathCam.SetActive(true);
			joystick.SetActive(false);
			timeButtons.SetActive(false);
			Controls.SetActive(false);
			// Invoke counts scaled time, so Wait fires two game seconds after death.
			Invoke("Wait", 2);
		}
	}

	void colOn(){
		col.enabled = false;
	}

	void Wait()
	{
		YouLose.SetActive(true);
		Time.timeScale = 0;
	}

	void OnTriggerEnter(Collider col){
		
		if(col.gameObject.tag == "TrafficCar"){
			
			
			anim.Play("hitreaction");
			audi.Play();
			TakeDamage(attackDamage, hitpoint);

		}
		
	}


}
