using UnityEngine;

public class close_dialogue : MonoBehaviour {
	
	public GameObject dialogbox;
	
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Hides the dialog this object was wired to.
	/// </summary>
	public void OnMouseDown()
	{

	dialogbox.SetActive(false);


	
	}
}
