/*
 * On click, shows a ready fullscreen ad or loads and shows one, saves which bus is showing under
 * selectedbus, then loads mode_selection.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;

public class bus_selection_manage : MonoBehaviour {
	[SerializeField] AdsSdk ampiriSDK;

	public GameObject bus1;
	public GameObject bus2;
	string busname;


	// Use this for initialization
	void Start () {

		GameObject ampiri = GameObject.Find ("Ampiri");
		if(ampiri != null)
			ampiriSDK = ampiri.GetComponent<AdsSdk>();
		ampiriSDK.sdk.LoadFullscreen();	
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void OnMouseDown () {

	if(ampiriSDK.sdk.FullscreenIsReady())
	ampiriSDK.sdk.ShowFullscreen();
	else{
		ampiriSDK.sdk.LoadAndShowFullscreen();
	}

		if(bus1.activeInHierarchy){
			busname = "bus1";
		}
		
		// bus2 is checked last, so it wins if both are active; if neither is, busname keeps its
		// earlier value.
		if(bus2.activeInHierarchy){
			busname = "bus2";
		}

		PlayerPrefs.SetString("selectedbus",busname);
		Application.LoadLevel ("mode_selection");
	}
}
