/*
 * Runs the in-game exit dialog: back opens it, no closes it after showing an ad, and yes shows an
 * ad and loads MainMenu; ads are preloaded in Start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;

public class backtomain : MonoBehaviour {
	[SerializeField] AdsSdk ampiriSDK;
	float deltaTime = 0.0f;
	public GameObject exitGUI;
	public GameObject pausemenu;
	static string outputMessage = string.Empty;
	
	public static string OutputMessage {
		set { outputMessage = value; }
	}


	// Use this for initialization
	void Start () {
		// When no object named Ampiri exists, the ampiriSDK value set in the inspector is kept.
		GameObject ampiri = GameObject.Find ("Ampiri");
		if(ampiri != null)
			ampiriSDK = ampiri.GetComponent<AdsSdk>();
		ampiriSDK.sdk.LoadVideo();		
		ampiriSDK.sdk.LoadFullscreen();
	}
	
	// Update is called once per frame
	void Update () {
		// Moving average with weight 0.1: a stored 0.02 and a 0.03 frame give 0.021.
		deltaTime += (Time.deltaTime - deltaTime) * 0.1f;

	}

	public void no () {
	

		if(ampiriSDK.sdk.FullscreenIsReady())
			ampiriSDK.sdk.ShowFullscreen();
		else if(ampiriSDK.sdk.VideoIsReady())
			ampiriSDK.sdk.ShowVideo();
		else{
			ampiriSDK.sdk.LoadAndShowFullscreen();
		}
		exitGUI.SetActive (false);
	}

	public void yes () {
		if(ampiriSDK.sdk.VideoIsReady())
			ampiriSDK.sdk.ShowVideo();
		else{
			ampiriSDK.sdk.LoadAndShowFullscreen();
		}

		Application.LoadLevel ("MainMenu");
	}

	public void back () {
		exitGUI.SetActive (true);
	}
}
