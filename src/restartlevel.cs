/*
 * Restarts the current scene, showing a rewarded ad first if one is ready.
 */
using UnityEngine;
using Heyzap;

public class restartlevel : MonoBehaviour {
	
	void Start () {
        HZIncentivizedAd.Fetch();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnMouseDown()
	{
        if (HZIncentivizedAd.IsAvailable())
        {
            HZIncentivizedAd.Show();
        }
	AudioListener.pause = false;
	// Time.timeScale is global and persists across scene loads, so it is set back to 1 here.
	Time.timeScale = 1f;
		Application.LoadLevel(Application.loadedLevelName);
	
	}
}
