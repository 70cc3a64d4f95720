using UnityEngine;
using Heyzap;

public class loadingscript : MonoBehaviour {

	private string leveltobeloaded;

	/// <summary>
	/// Hide the banner while the loading scene runs.
	/// </summary>
	void Start () {
	HZBannerAd.Hide();
	}
	
	// Update is called once per frame
	void Update () {

		// Loads on the first frame; PlayerPrefs key set by level_selection.
		string leveltobeloaded = PlayerPrefs.GetString("leveltoloadz");
		Application.LoadLevel (leveltobeloaded);

	
	}
}
