using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// While enabled, sends the agent to a random point near where it started each time it arrives.
/// </summary>
public class Roaming : MonoBehaviour {

	public float radius = 10f;
	NavMeshAgent agent;
	Vector3 home;

	void Start () {
		agent = GetComponent<NavMeshAgent>();
		home = transform.position;
	}

	void Update () {
		if (agent.remainingDistance < 0.5f) {
			agent.destination = home + new Vector3(Random.Range(-radius, radius), 0, Random.Range(-radius, radius));
		}
	}
}
