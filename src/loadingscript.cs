/*
 * Hides the top banner and at once loads the scene whose name level_selection stored under
 * leveltoloadz, so this scene is only passed through.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;


public class loadingscript : MonoBehaviour {
	string leveltobeloaded;

	[SerializeField] AdsSdk ampiriSDK;
	// Use this for initialization


	void Start () {

		GameObject ampiri = GameObject.Find ("Ampiri");
		if(ampiri != null)
			ampiriSDK = ampiri.GetComponent<AdsSdk>();

		ampiriSDK.sdk.HideTopBanner();


		string leveltoload = PlayerPrefs.GetString ("leveltoloadz");
	   Application.LoadLevel (leveltoload);

		
	}
	
	// Update is called once per frame
	void Update () {

	}
}
