/// <summary>
/// The thief's animator states, recorded on EnemyScript by EnemyBehaviourScript.
/// </summary>
public enum EnemyAnimationScript {
	EWalk,
	EHitreaction
}
