using UnityEngine;
using UnityEngine.EventSystems;

public class brake : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {

	public Animator anim;	

	// Use this for initialization
	void Start () {
	
	}
	

	/// <summary>
	/// Holding the pointer plays hold&amp;fly. Releasing jumps straight to idle, whatever state
	/// came before the press.
	/// </summary>
	public void OnPointerDown(PointerEventData eventData){
		anim.Play ("hold&fly");
	}

	public void OnPointerUp(PointerEventData eventData){
		anim.Play("idle");
	}


	// Update is called once per frame
	void Update () {
	
	}
}
