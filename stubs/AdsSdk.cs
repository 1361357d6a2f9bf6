// Stand-in for the ad SDK (the component on the object named "Ampiri"): it contacts nothing. A load
// makes that kind of ad ready, a show prints the ad and its place id and uses it up.
using System;
using UnityEngine;

public enum AdsBannerSize { }

public enum AdsHorizontalGravity { Center }

public class AdsSdk : MonoBehaviour {
	public string AndroidVideoPlaceId, AndroidFullscreenPlaceId, AndroidTopPlaceId;
	public string serverUrl;
	public bool testMode;
	bool fullscreenReady, videoReady;

	public AdsSdk sdk => this;

	public void Init (string serverUrl, bool testMode) {
		this.serverUrl = serverUrl;
		this.testMode = testMode;
	}

	public void LoadFullscreen () => fullscreenReady = true;
	public void LoadVideo () => videoReady = true;
	public bool FullscreenIsReady () => fullscreenReady;
	public bool VideoIsReady () => videoReady;

	public void ShowFullscreen () {
		if (fullscreenReady)
			Show ("full-screen", AndroidFullscreenPlaceId);
		fullscreenReady = false;
	}

	public void ShowVideo () {
		if (videoReady)
			Show ("video", AndroidVideoPlaceId);
		videoReady = false;
	}

	public void LoadAndShowFullscreen () => Show ("full-screen", AndroidFullscreenPlaceId);

	public void ShowTopBanner (AdsBannerSize size, AdsHorizontalGravity gravity, bool autoReload) =>
		Console.WriteLine ("Ads: top banner shown (" + gravity + ", place " + AndroidTopPlaceId + ")");

	public void HideTopBanner () => Console.WriteLine ("Ads: top banner hidden");

	static void Show (string kind, string placeId) => Console.WriteLine ("Ads: " + kind + " ad shown (place " + placeId + ")");
}
