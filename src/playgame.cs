/*
 * Main-menu script that configures and starts the ad SDK, caches a Chartboost interstitial and
 * activates Google Play Games sign-in. It routes the menu buttons to Bus_Selection, the
 * leaderboard or MainMenu.
 */
using UnityEngine;
using ChartboostSDK;
using GoogleMobileAds.Api;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class playgame : MonoBehaviour {
	[SerializeField] AdsSdk ampiriSDK;
	static AdsBannerSize banner_size;
	static AdsHorizontalGravity banner_align = AdsHorizontalGravity.Center;
	// Use this for initialization
	float time;
	
	System.Guid myGUID = System.Guid.NewGuid();
	void Start () {
		GameObject ampiri = GameObject.Find ("Ampiri");
		if(ampiri != null)
			ampiriSDK = ampiri.GetComponent<AdsSdk>();
		// The place IDs are assigned before Init and before the load and show calls that follow
		// it.
		ampiriSDK.AndroidVideoPlaceId = "YOUR_ANDROID_FULLSCREEN_PLACE_ID";
		ampiriSDK.AndroidFullscreenPlaceId = "YOUR_ANDROID_FULLSCREEN_PLACE_ID";
		ampiriSDK.AndroidTopPlaceId = "YOUR_ANDROID_TOP_PLACE_ID";
		ampiriSDK.sdk.Init("https://api.ampiri.com", true);
		ampiriSDK.sdk.LoadFullscreen ();		
		ampiriSDK.sdk.LoadVideo();	
		ampiriSDK.sdk.ShowTopBanner(banner_size, banner_align, true);
		// Pause and the level timer set timeScale to 0, and that value carries over across scene
		// loads, so it is reset here.
		Time.timeScale = 1;
		ChartboostSDK.CBExternal.cacheInterstitial (CBLocation.Default);

		GooglePlayGames.PlayGamesPlatform.Activate ();
		if (!Social.localUser.authenticated) 
		{
			Social.localUser.Authenticate ((bool success) => {});

		
			}



		GooglePlayGames.PlayGamesPlatform.Activate ();
		if (!Social.localUser.authenticated) 
		{
			Social.localUser.Authenticate ((bool success) => {});
		}


	}
	
	// Update is called once per frame
	void Update () {


		time = Time.realtimeSinceStartup;
		Debug.Log(time);

			
	}

	public void OnMouseDown () {
		
	
		Application.LoadLevel ("Bus_Selection");
		
		
	}

	public void LeaderBoard () {
		// The leaderboard opens only for a signed-in user; otherwise the click does nothing.
		if (Social.localUser.authenticated) {
			Social.ShowLeaderboardUI ();
		}
	}

	public void OnMouseDown2 () {
		if(ampiriSDK.sdk.FullscreenIsReady())
			ampiriSDK.sdk.ShowFullscreen();
		else
			ampiriSDK.sdk.ShowVideo();
		Application.LoadLevel ("MainMenu");
	}

	
}
