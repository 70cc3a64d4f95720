using UnityEngine;

public class quitgame : MonoBehaviour {
	
	
	void Start () {
	

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Application.Quit has no effect in the editor.
	/// </summary>
	public void exitgame()
	{
	Application.Quit ();
	
	}
}
