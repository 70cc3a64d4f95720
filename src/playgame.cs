/*
 * Main-menu buttons. Start initializes Heyzap and shows a top banner, and the click handlers move
 * to other scenes.
 */
using UnityEngine;
using Heyzap;

public class playgame : MonoBehaviour {
	
	void Start () {
        // The SDK must be started before any banner or interstitial call.
        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID",  0);
        HZBannerAd.ShowWithOptions(new HZBannerShowOptions { Position = "top" });

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnMouseDown()
	{

	Application.LoadLevel ("level_selection");

	
	}
	public void OnMouseDown2()
	{

        HZInterstitialAd.Show();
	
	Application.LoadLevel ("mainmenu");

	
	
	}
}
