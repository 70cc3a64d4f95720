/*
 * Pause-menu buttons: one resumes play after an interstitial, the other moves on to the level set
 * in levelname.
 */
using UnityEngine;
using Heyzap;

public class resume : MonoBehaviour {

	public GameObject pausemenu;
	public string levelname;
	
	void Start () {
	HZIncentivizedAd.Fetch();

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnMouseDown()
	{
	HZInterstitialAd.Show();
	// This undoes the pause by restoring time and audio, then hides the menu.
	Time.timeScale = 1f;
	AudioListener.pause = false;
	pausemenu.SetActive(false);
	
	
	
	}

	public void nextlevel()
	{
        if (HZIncentivizedAd.IsAvailable())
        {
            HZIncentivizedAd.Show();
        }
	// The level name is saved under "savedlevel" before loading.
	PlayerPrefs.SetString("savedlevel", levelname);
	Application.LoadLevel (levelname);

	
	}
}
