/*
 * Drives the example's scenes through Example.Load and Example.Run on the in-memory engine and
 * checks what a player's actions leave behind: the loaded scene name, which objects Find still
 * sees, the values in Engine.Prefs, and the ad, store and leaderboard lines printed to the
 * console. Each test gets a fresh instance whose constructor sends Console output to its own
 * writer. Load resets all engine state, Prefs included, so a test that needs a saved value calls
 * Load, sets the value, and only then plays commands; the first frame then runs every script's
 * Start with that value in place.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// One test for each thing the scripts let a player do, each through the example's scenes.
public class JobTests {
	readonly StringWriter printed = new StringWriter ();

	/// <summary>
	/// xUnit makes a new instance per test, so this writer holds only the current test's output;
	/// Console.Out stays pointed at it afterwards.
	/// </summary>
	public JobTests () => Console.SetOut (printed);

	/// Loads the scene afresh, plays the commands and gives what was printed meanwhile.
	string Play (string scene, params string[] commands) {
		Example.Load (scene);
		foreach (string command in commands)
			Example.Run (command);
		return printed.ToString ();
	}

	static AdsSdk Ampiri => GameObject.Find ("Ampiri").GetComponent<AdsSdk> ();

	/// <summary>
	/// False both for an object set inactive and for one under an inactive parent, since Find skips
	/// either.
	/// </summary>
	static bool Shown (string name) => GameObject.Find (name) != null;

	static Transform Turned (string name) => GameObject.Find (name).transform;

	[Fact]
	public void MainMenuStarts () {
		Example.Load ("MainMenu");
		// Time is stopped before the first frame, so the later check shows the menu's scripts set
		// it running again.
		Time.timeScale = 0;
		Example.Run ("wait 0.1");
		string shown = printed.ToString ();
		Assert.Equal ("YOUR_ANDROID_TOP_PLACE_ID", Ampiri.AndroidTopPlaceId);
		Assert.Equal ("https://api.ampiri.com", Ampiri.serverUrl);
		Assert.True (Ampiri.VideoIsReady ());
		Assert.Contains ("top banner shown (Center, place YOUR_ANDROID_TOP_PLACE_ID)", shown);
		Assert.Contains ("interstitial cached at Default", shown);
		Assert.Equal (1, Time.timeScale);
		// Load put a platform in place that never signs in, so this holds only if the menu's
		// scripts activate Play Games and sign in.
		Assert.True (Social.localUser.authenticated);
	}

	[Fact]
	public void PlayOpensRobotSelection () {
		Play ("MainMenu", "Play OnMouseDown");
		Assert.Equal ("Bus_Selection", Application.loadedLevelName);
	}

	[Fact]
	public void LeaderboardOpensOnlyOnceSignedIn () {
		Example.Load ("MainMenu");
		GooglePlayGames.PlayGamesPlatform.Activate ();
		// No frame has run since the load, so no Start has signed in yet and the leaderboard stays
		// shut; the Run below plays a frame whose Start calls come before the click.
		GameObject.Find ("Play").SendMessage ("LeaderBoard");
		Assert.DoesNotContain ("leaderboard", printed.ToString ());
		Example.Run ("Play LeaderBoard");
		Assert.Contains ("leaderboard opens", printed.ToString ());
	}

	[Fact]
	public void BackShowsAnAdAndOpensTheMenu () {
		Assert.Contains ("full-screen ad shown", Play ("mode_selection", "Back OnMouseDown2"));
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void ArrowsBrowseTheRobots () {
		Play ("Bus_Selection", "LeftArrow OnMouseDown");
		Assert.True (Shown ("Bus1") && !Shown ("Bus2") && Shown ("Select"));
		Example.Run ("RightArrow OnMouseDown");
		Assert.True (!Shown ("Bus1") && Shown ("Bus2") && Shown ("Image") && !Shown ("Select"));
		Example.Run ("LeftArrow OnMouseDown");
		Assert.True (Shown ("Bus1") && !Shown ("Bus2") && !Shown ("Image") && Shown ("Select"));
	}

	/// <summary>
	/// Robot11 sorts before Robot5 as text, so that row shows the level number is compared, not the
	/// string.
	/// </summary>
	[Theory]
	[InlineData ("Robot4", false)]
	[InlineData ("Robot5", true)]
	[InlineData ("Robot11", true)]
	public void SecondRobotSelectableFromRobot5 (string savedlevel, bool selectable) {
		Example.Load ("Bus_Selection");
		PlayerPrefs.SetString ("savedlevel", savedlevel);
		Example.Run ("RightArrow OnMouseDown");
		Assert.Equal (selectable, Shown ("Select"));
	}

	[Fact]
	public void SelectSavesTheRobotShown () {
		Example.Load ("Bus_Selection");
		PlayerPrefs.SetString ("savedlevel", "Robot6");
		Example.Run ("RightArrow OnMouseDown");
		Example.Run ("Select OnMouseDown");
		Assert.Contains ("full-screen ad shown", printed.ToString ());
		Assert.Equal ("bus2", PlayerPrefs.GetString ("selectedbus"));
		Assert.Equal ("mode_selection", Application.loadedLevelName);
	}

	[Theory]
	[InlineData ("Robot2", 2)]
	[InlineData ("Robot10", 10)]
	[InlineData ("Robot11", 11)]
	public void SavedLevelUnlocksLevelsUpToIt (string savedlevel, int unlocked) {
		Example.Load ("mode_selection");
		PlayerPrefs.SetString ("savedlevel", savedlevel);
		Example.Run ("wait 0.1");
		// Lock n stays shown exactly when n is above the saved level: Robot10 leaves Lock11 to
		// Lock15 shown and hides Lock2 to Lock10.
		for (int level = 2; level <= 15; level++)
			Assert.Equal (level > unlocked, Shown ("Lock" + level));
	}

	[Fact]
	public void ChosenLevelGoesToTheLoadingScreen () {
		Assert.Contains ("full-screen ad shown", Play ("mode_selection", "Level3 OnMouseDown"));
		Assert.Equal ("Robot3", PlayerPrefs.GetString ("leveltoloadz"));
		Assert.Equal ("loadinglevel", Application.loadedLevelName);
	}

	[Fact]
	public void LoadingScreenLoadsTheChosenLevel () {
		Example.Load ("loadinglevel");
		PlayerPrefs.SetString ("leveltoloadz", "Robot3");
		Example.Run ("wait 0.1");
		Assert.Contains ("top banner hidden", printed.ToString ());
		Assert.Equal ("Robot3", Application.loadedLevelName);
	}

	[Fact]
	public void TimerCountsDownThenFailsOnce () {
		Example.Load ("Robot1");
		var timer = GameObject.Find ("Timer").GetComponent<TimeRequiredScript> ();
		// Two frames of 0.1 s leave 60.8, which the label must show as 1:00.
		timer.time = 61;
		Example.Run ("wait 0.2");
		Assert.Equal ("1:00", timer.timerLabel.text);
		// Three frames leave 0.2 s, not yet failed; the fifteen frames after that run it out.
		timer.time = 0.5f;
		Example.Run ("wait 0.3");
		Assert.False (Shown ("LevelFailed"));
		Example.Run ("wait 1.5");
		Assert.True (Shown ("LevelFailed") && Time.timeScale == 0 && AudioListener.pause);
		// Time runs again, yet the label and the remaining time must stay as they were, so failing
		// happens once.
		Time.timeScale = 1;
		string label = timer.timerLabel.text;
		float left = timer.time;
		Example.Run ("wait 0.5");
		Assert.Equal ((label, left), (timer.timerLabel.text, timer.time));
	}

	[Fact]
	public void ScoreResetsOnLoadAndIsShownAndSaved () {
		// Set before the load to show that loading the level puts it back to 0, shown padded to
		// six characters.
		ScoreManager.score = 9;
		Play ("Robot1", "wait 0.1");
		Assert.Equal ("     0", GameObject.Find ("Score").GetComponent<UnityEngine.UI.Text> ().text);
		Example.Run ("score 7");
		Example.Run ("wait 0.1");
		Assert.Equal (7f, Engine.Prefs["Score"]);
	}

	[Fact]
	public void PauseStopsTimeAndSound () {
		Play ("Robot1", "PauseButton OnMouseDown");
		Assert.True (Time.timeScale == 0 && AudioListener.pause && Shown ("PauseMenu"));
	}

	[Fact]
	public void ResumeShowsAnAdAndGoesOn () {
		Play ("Robot1", "PauseButton OnMouseDown", "Resume OnMouseDown");
		Assert.Contains ("full-screen ad shown", printed.ToString ());
		Assert.True (Time.timeScale == 1 && !AudioListener.pause && !Shown ("PauseMenu"));
		// With sound saved off, resuming must leave the audio paused.
		PlayerPrefs.SetInt ("sound", 0);
		Example.Run ("PauseButton OnMouseDown");
		Example.Run ("Resume OnMouseDown");
		Assert.True (AudioListener.pause);
	}

	[Fact]
	public void NextLevelIsSavedAndLoaded () {
		Assert.Contains ("video ad shown", Play ("Robot1", "Next nextlevel"));
		Assert.Equal ("Robot2", PlayerPrefs.GetString ("savedlevel"));
		Assert.Equal ("Robot2", Application.loadedLevelName);
	}

	[Fact]
	public void RestartReloadsTheLevel () {
		Play ("Robot1", "PauseButton OnMouseDown", "Restart OnMouseDown");
		Assert.Contains ("video ad shown", printed.ToString ());
		Assert.Equal (0, Engine.Prefs["totalscore"]);
		Assert.True (Time.timeScale == 1 && !AudioListener.pause && !Shown ("PauseMenu"));
		Assert.Equal ("Robot1", Application.loadedLevelName);
		PlayerPrefs.SetInt ("sound", 0);
		Example.Run ("PauseButton OnMouseDown");
		Example.Run ("Restart OnMouseDown");
		Assert.True (AudioListener.pause);
	}

	[Fact]
	public void ExitBoxLeavesTheLevelOnYes () {
		Play ("Robot1", "Home back");
		Assert.True (Shown ("ExitBox"));
		Example.Run ("Home no");
		Assert.False (Shown ("ExitBox"));
		Example.Run ("Home yes");
		// A dot does not match a newline, so the video line must directly follow the full-screen
		// one.
		Assert.Matches ("full-screen ad shown.*\n.*video ad shown", printed.ToString ());
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void WheelTurnsWhileTheRobotMovesInGameTime () {
		Play ("Robot1", "speed Car1 5", "wait 1");
		// Speed 5 over ten frames of 0.1 s gives 100 degrees, that is 2 degrees per unit of speed
		// per frame.
		Assert.Equal (100f, Turned ("Wheel1").eulerAngles.x, 3);
		Assert.Equal (0f, Turned ("Wheel2").eulerAngles.x);
		Example.Run ("PauseButton OnMouseDown");
		Example.Run ("wait 1");
		// The pause click's own frame took its delta time before the pause, adding 10 degrees; the
		// paused second adds none.
		Assert.Equal (110f, Turned ("Wheel1").eulerAngles.x, 3);
		Example.Run ("Resume OnMouseDown");
		Example.Run ("speed Car1 1");
		Example.Run ("wait 1");
		// A speed of 1 for a full second must leave the wheel where it was.
		Assert.Equal (110f, Turned ("Wheel1").eulerAngles.x, 3);
	}

	[Fact]
	public void ResetStraightensTheRobots () {
		Example.Load ("Robot1");
		Turned ("Car1").eulerAngles = Turned ("Car2").eulerAngles = new Vector3 (0f, 0f, 90f);
		// Ressett straightens both cars within the one frame of its message.
		Example.Run ("Reset Ressett");
		Assert.Equal (0f, Turned ("Car1").eulerAngles.magnitude + Turned ("Car2").eulerAngles.magnitude);
		var reset = GameObject.Find ("Reset").GetComponent<reseter> ();
		Turned ("Car1").eulerAngles = new Vector3 (0f, 0f, 90f);
		// While game time is stopped the reset still happens and nu stays set; once time runs, nu
		// clears in the second 0.1 s frame.
		Time.timeScale = 0;
		Example.Run ("Reset OnClick");
		Example.Run ("wait 1");
		Assert.True (reset.nu);
		Assert.Equal (0f, Turned ("Car1").eulerAngles.magnitude);
		Time.timeScale = 1;
		Example.Run ("wait 0.1");
		Assert.True (reset.nu);
		Example.Run ("wait 0.1");
		Assert.False (reset.nu);
		GameObject car1 = GameObject.Find ("Car1");
		// An inactive car is expected to keep its tilt when Reset is clicked.
		car1.SetActive (false);
		car1.transform.eulerAngles = new Vector3 (0f, 0f, 90f);
		Example.Run ("Reset OnClick");
		Assert.Equal (90f, car1.transform.eulerAngles.z);
	}

	[Fact]
	public void SoundToggles () {
		Play ("Bus_Selection", "Sound soundoff");
		Assert.True (AudioListener.pause && Shown ("SoundOff") && !Shown ("SoundOn"));
		Assert.Equal (0, Engine.Prefs["sound"]);
		Example.Run ("Sound soundon");
		Assert.True (!AudioListener.pause && !Shown ("SoundOff") && Shown ("SoundOn"));
		Assert.Equal (1, Engine.Prefs["sound"]);
	}

	[Fact]
	public void EscapeOpensTheQuitBox () {
		Example.Load ("MainMenu");
		// Paused first to check that opening the box turns sound back on.
		AudioListener.pause = true;
		Example.Run ("key Escape");
		Assert.True (Shown ("ExitBox") && !AudioListener.pause);
		Example.Run ("No OnMouseDown");
		Assert.False (Shown ("ExitBox"));
		// Yes lives under the box, so the box is reopened before Find can reach it.
		Example.Run ("key Escape");
		Example.Run ("Yes exitgame");
		Assert.True (Engine.Quitted);
	}

	[Fact]
	public void StoreLinksOpen () {
		string opened = Play ("MainMenu", "Feedback OnMouseDown", "MoreApps OnMouseDown");
		Assert.Contains ("Open URL: https://play.google.com/store/apps/details?id=", opened);
		Assert.Contains ("Open URL: https://play.google.com/store/apps/developer?id=", opened);
	}

	[Fact]
	public void MenuShowsTheReadyFullScreenAd () {
		Assert.Contains ("full-screen ad shown", Play ("MainMenu", "wait 0.1"));
		// Showing uses the ready ad up, so the menu's show leaves none ready.
		Assert.False (Ampiri.FullscreenIsReady ());
	}

	[Theory]
	[InlineData ("mode_selection", "wait 0.1", "Level1 OnMouseDown", false, true, "video")]
	[InlineData ("Robot1", "PauseButton OnMouseDown;wait 0.1", "Resume OnMouseDown", false, false, "full-screen")]
	[InlineData ("Robot1", "wait 0.1", "Home no", false, true, "video")]
	[InlineData ("Robot1", "wait 0.1", "Next nextlevel", false, false, "full-screen")]
	[InlineData ("Robot1", "PauseButton OnMouseDown;wait 0.1", "Restart OnMouseDown", false, false, "full-screen")]
	[InlineData ("Robot1", "wait 0.1", "Home yes", false, false, "full-screen")]
	[InlineData ("mode_selection", "wait 0.1", "Back OnMouseDown2", false, true, "video")]
	public void AdsFallBackInEachScriptsOrder (string scene, string before, string click, bool fullscreen, bool video, string shown) {
		Play (scene, before.Split (';'));
		// Showing an ad uses it up, so each false flag leaves that kind not ready before the
		// click.
		if (!fullscreen)
			Ampiri.ShowFullscreen ();
		if (!video)
			Ampiri.ShowVideo ();
		// Only the click's output is kept, so StartsWith sees the first ad it shows.
		printed.GetStringBuilder ().Clear ();
		Example.Run (click);
		// E.g. Level1 with only video ready must show video; Restart with neither ready must still
		// show full-screen, which only LoadAndShowFullscreen prints without a ready ad.
		Assert.StartsWith ("Ads: " + shown + " ad shown", printed.ToString ());
	}
}
