/*
 * Enemy health that starts at 200 in Awake and drops by 30 for each trigger tagged Punch. At zero
 * or below, it fires the death trigger and disables the nav agent, its own collider and the
 * assigned col, and asks the minimap item to destroy itself.
 */
using UnityEngine;

public class enemyHealth : MonoBehaviour {

	private float startingHealth = 200f;

	private float attackDamage = 30f;
	private bool icon;
	
	public GameObject Player;
	public Animator Eanim;	
	public float EnemyHealth;
	
	AudioSource audi;
	
	private Vector3 hit;
	public Collider col;


	// Use this for initialization
	void Start () {
		Eanim = GetComponent<Animator>();
		audi = GetComponent<AudioSource>();

	}

	void Awake()
	{	
		EnemyHealth = startingHealth;
	}
	
	// Update is called once per frame
	void Update () {

		Player = GameObject.FindGameObjectWithTag ("Player");
	}

	void OnTriggerEnter(Collider col){
		
		if(col.gameObject.tag == "Punch"){
			
			audi.Play();
			DieEnemy (attackDamage, hit);
		}
	}
	
	void EnemyAttackB(){
	}
	

	public void DieEnemy (float amount, Vector3 hitPoint)
	{
		EnemyHealth -= amount;
		// From 200 at 30 per hit, six punches leave 20 and the seventh reaches -10, so the seventh
		// punch triggers death.
		if (EnemyHealth <= 0f)
		{
			
			Eanim.SetTrigger ("death");
			GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
			GetComponent<Collider>().enabled = false;
			GetComponent<bl_MiniMapItem>().DestroyItem(icon);
			col.enabled = false;
			
		}

	}
}
