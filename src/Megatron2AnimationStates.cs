/// <summary>
/// The hero's attack states, set by characterScript's attacks and read by EnemyScript.
/// </summary>
public enum Megatron2AnimationStates {
	punch,
	kick
}
