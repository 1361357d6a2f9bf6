using UnityEngine;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;

public class restartlevel : MonoBehaviour {
	[SerializeField] AdsSdk ampiriSDK;
	// Use this for initialization
	void Start () {

		GameObject ampiri = GameObject.Find ("Ampiri");
		if(ampiri != null)
			ampiriSDK = ampiri.GetComponent<AdsSdk>();
		ampiriSDK.sdk.LoadVideo();		
		ampiriSDK.sdk.LoadFullscreen();
	
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void OnMouseDown () {

		if(ampiriSDK.sdk.VideoIsReady())
			ampiriSDK.sdk.ShowVideo();
		else{
			ampiriSDK.sdk.LoadAndShowFullscreen();
		}

		// Clears the stored total score and undoes pause or failure state so the reloaded level
		// runs; audio stays paused when sound is off.
		PlayerPrefs.SetInt ("totalscore", 0);
		AudioListener.pause = PlayerPrefs.GetInt ("sound", 1) == 0;
		Time.timeScale = 1;
		// Reloads the current scene by name.
		Application.LoadLevel (Application.loadedLevelName);
	}

}
