using UnityEngine;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;

public class resume : MonoBehaviour {

	public GameObject pausemenu;
	[SerializeField] AdsSdk ampiriSDK;
	public string levelname;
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

		if(ampiriSDK.sdk.FullscreenIsReady())
			ampiriSDK.sdk.ShowFullscreen();
		else if(ampiriSDK.sdk.VideoIsReady())
			ampiriSDK.sdk.ShowVideo();
		else{
			ampiriSDK.sdk.LoadAndShowFullscreen();
		}
		// Restores what Pause froze: time, audio (left paused when sound is off) and the pause menu.
		Time.timeScale = 1;
		AudioListener.pause = PlayerPrefs.GetInt ("sound", 1) == 0;
		pausemenu.SetActive(false);



		
		
	}

	public void nextlevel () {

		if(ampiriSDK.sdk.VideoIsReady())
			ampiriSDK.sdk.ShowVideo();
		else{
			ampiriSDK.sdk.LoadAndShowFullscreen();
		}
		// Saving levelname unlocks it on the level and bus screens, so it must match the RobotN
		// names they compare against.
		PlayerPrefs.SetString ("savedlevel", levelname);


		Application.LoadLevel (levelname);
	}
}
