/*
 * Drives an enemy that chases, punches and can be beaten by the player. Each frame it finds the
 * Player-tagged object, copies the character's current animation state, measures the distance,
 * then decides whether to attack and whether to run. Trigger hits from punches or kicks subtract
 * health. At zero health, movement, roaming and colliders are disabled, the surrender object is
 * shown and the minimap item is removed.
 */
using UnityEngine;

public class EnemyScript : MonoBehaviour {
	bool icon;
	public GameObject Megatron;
	public Megatron2AnimationStates robo ;
	
	public Animator Eanim;
	public GameObject ch;
	Animator roboAnim;
	public characterScript character;
	
	
	
	public float EnemyHealth ;
	float attackDamage = 30.0f;
	float startingHealth = 180;
	
	AudioSource audi;
	Vector3 hit;
	float distance;
	float distanceC;
	float distanceB;
	public GameObject surrender;
	public Collider col;
	public EnemyAnimationScript currentState=EnemyAnimationScript.EWalk;
	
	void Start () {
		Eanim =GetComponent<Animator>();
		roboAnim=ch.GetComponent<Animator>();
		character=roboAnim.gameObject.GetComponent<characterScript>();
		
		audi=GetComponent<AudioSource>();

	}
	void Awake ( ){
		EnemyHealth = startingHealth;
	}
	void Update () {
		Megatron = GameObject.FindGameObjectWithTag ("Player");
		robo=character.currentState;
		// This distance drives both the attack range check and the run range check below.
		distance = Vector3.Distance ( transform.position, Megatron.transform.position );
		EnemyAttack();
		Run();
	}
	
	void OnTriggerEnter(Collider col) {
		// Because && binds tighter than ||, any Punch-tagged trigger counts while health is above
		// zero, whatever the player's state, while a Foot hit needs the player to be in the kick
		// state.
		if (col.gameObject.tag == "Punch" && robo == Megatron2AnimationStates.punch || col.gameObject.tag == "Foot" && robo == Megatron2AnimationStates.kick || col.gameObject.tag == "Punch" && EnemyHealth>0) {
			Eanim.Play("EHitreaction");
			audi.Play();
			// Each hit deals attackDamage of 30, so the starting health of 180 reaches zero on the
			// sixth hit.
			DieEnemy(attackDamage, hit);
		}
	}
	
	void Run( ) {
		// Within 30 units the enemy switches to running at agent speed 5; nothing in this class
		// slows it back down.
		if(distance<30){
			Eanim.SetTrigger("Run");
			GetComponent<UnityEngine.AI.NavMeshAgent>().speed=5;
		}	
	}
	
	void EnemyAttack() {
		// Under 2 units from an active player, the enemy faces the player and disables its agent;
		// otherwise a living enemy has its agent re-enabled.
		if (distance  < 2 && EnemyHealth>0 && Megatron.activeInHierarchy) {
			transform.LookAt (Megatron.transform);
			Eanim.SetTrigger ("EnemyPunch");
			GetComponent<UnityEngine.AI.NavMeshAgent>().enabled=false;
		}
		else if (EnemyHealth>0) GetComponent<UnityEngine.AI.NavMeshAgent>().enabled=true;
	}
	
	
	
	public void DieEnemy(float amount, Vector3 hitPoint) {
		// Health is not clamped, so it can drop below zero.
		EnemyHealth-= amount;
		if (EnemyHealth <= 0) {
			Eanim.SetTrigger ("Death");
			GetComponent<UnityEngine.AI.NavMeshAgent>().enabled=false;
			GetComponent<Roaming>().enabled=false;
			GetComponent<Collider>().enabled=false;
			col.enabled = false;
			surrender.SetActive(true);
			GetComponent<bl_MiniMapItem>().DestroyItem(icon);
			col.enabled = false;
		}
	}
}
