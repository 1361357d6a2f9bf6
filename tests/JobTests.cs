using System;
using System.IO;
using ChartboostSDK;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// One test a job of shared/JOBS.md, each through the example's scenes.
public class JobTests {
	readonly StringWriter printed = new StringWriter ();

	public JobTests () => Console.SetOut (printed);

	/// Loads the scene afresh, plays the commands and gives what was printed meanwhile.
	string Play (string scene, params string[] commands) {
		Example.Load (scene);
		foreach (string command in commands)
			Example.Run (command);
		return printed.ToString ();
	}

	static AdsSdk Ampiri => GameObject.Find ("Ampiri").GetComponent<AdsSdk> ();

	[Fact]
	public void MainMenuStarts () {
		Example.Load ("MainMenu");
		Time.timeScale = 0;
		Example.Run ("wait 0.1");
		string shown = printed.ToString ();
		Assert.Equal ("YOUR_ANDROID_TOP_PLACE_ID", Ampiri.AndroidTopPlaceId);
		Assert.Equal ("https://api.ampiri.com", Ampiri.serverUrl);
		Assert.True (Ampiri.VideoIsReady ());
		Assert.Contains ("top banner shown (Center, place YOUR_ANDROID_TOP_PLACE_ID)", shown);
		Assert.Contains ("interstitial cached at Default", shown);
		Assert.Equal (CBLocation.Default, CBExternal.cached);
		Assert.Equal (1, Time.timeScale);
		Assert.True (Social.localUser.authenticated);
	}
}
