/*
 * On click, shows a ready fullscreen ad, else a ready video, else loads and shows a fullscreen
 * one. It then hands levelname to loadingscript under the leveltoloadz key and opens the
 * loadinglevel scene.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class level_selection : MonoBehaviour {

	// Use this for initialization
	public string levelname;
	[SerializeField] AdsSdk ampiriSDK;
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
		PlayerPrefs.SetString ("leveltoloadz", levelname);





		Application.LoadLevel ("loadinglevel");
	}
}
