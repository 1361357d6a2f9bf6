using UnityEngine;
using UnityEngine.UI;

public class Ads : MonoBehaviour {

	[SerializeField] AdsSdk ampiriSDK;

	// Use this for initialization
	void Start () {
		GameObject ampiri = GameObject.Find ("Ampiri");
		if(ampiri != null)
			ampiriSDK = ampiri.GetComponent<AdsSdk>();
		// Shows a full-screen ad on start, loading one first if none is ready.
		if(ampiriSDK.sdk.FullscreenIsReady())
			ampiriSDK.sdk.ShowFullscreen();
		else{
			ampiriSDK.sdk.LoadAndShowFullscreen();
		}
	}
	
	// Update is called once per frame
	void Update () {

	}
}
