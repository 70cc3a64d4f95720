using UnityEngine;

public class level_selection : MonoBehaviour {
	
	public string levelname;
	
	void Start () {
	

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnMouseDown()
	{
	// The loading scene reads this key to know which scene to open next.
	PlayerPrefs.SetString("leveltoloadz", levelname);
	Application.LoadLevel ("loading");
	}
}
