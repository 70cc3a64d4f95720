/*
 * In-game menu handlers for the exit dialog. They show Heyzap ads, hide or show the exit panel, or
 * return to "mainmenu".
 */
using UnityEngine;
using Heyzap;

public class backtomain : MonoBehaviour {

	private float deltaTime = 0.0f;

	public static string OutputMessage
	{
		set {
			outputMessage = value;
		}
	}

	private static string outputMessage = string.Empty;

	public GameObject exitGUI;
	public GameObject pausemenu;

	void Start () {
	// Preloads a rewarded ad so that yes() can check whether one is ready.
	HZIncentivizedAd.Fetch();

	}
	
	// Update is called once per frame
	void Update () {
	                // Moving average of frame time: with deltaTime 0 and a 0.02 s frame it becomes
	                // 0.002.
	                deltaTime += (Time.deltaTime - deltaTime) * 0.1f; 
	}

	public void no()
	{
	HZInterstitialAd.Show();
	exitGUI.SetActive(false);
	}

	public void yes()
	{
            // A rewarded ad is shown only if one has loaded. Either way the scene change follows.
            if(HZIncentivizedAd.IsAvailable()){
                HZIncentivizedAd.Show();
            }
	Application.LoadLevel ("mainmenu");
	
	

	
	
	}

	public void back()
	{
	exitGUI.SetActive(true);
	}
}
