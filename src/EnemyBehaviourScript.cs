/*
 * On entering an animator state, writes that state's configured BehaviourState into the animated
 * object's EnemyScript, looking the component up once and caching it.
 */
using UnityEngine;

public class EnemyBehaviourScript : StateMachineBehaviour {

	protected EnemyScript enemyScript;

	public EnemyAnimationScript BehaviourState;

	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex){
		if(enemyScript == null){
			enemyScript = animator.gameObject.GetComponent<EnemyScript>();
		}
		enemyScript.currentState = BehaviourState;
	}
}
