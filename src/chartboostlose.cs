using UnityEngine;

public class chartboostlose : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Shows a Heyzap interstitial whenever this component's Start runs.
		Heyzap.HZInterstitialAd.Show();

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
