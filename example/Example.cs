// The engine's part of the game: builds each scene's objects in code, as the editor's scenes hold
// them, and plays the commands typed one a line (see README.md).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Example {
	const float Step = 0.1f; // seconds of game play in one frame

	/// <summary>
	/// Loads the menu and plays one frame, so its scripts have started before the first screen
	/// prints; then plays typed lines until a script quits or input ends.
	/// </summary>
	public static void Main () {
		Load ("MainMenu");
		Console.WriteLine (Run ("wait " + Step));
		for (string line; !Engine.Quitted && (line = Console.ReadLine ()) != null;)
			Console.WriteLine (Run (line));
	}

	/// Starts the engine afresh with these scenes and loads one of them.
	public static void Load (string scene) {
		// Reset empties Objects and Prefs too, so the kept ad object and any saved values go;
		// Builder makes the ad object again.
		Engine.Reset ();
		Engine.SceneBuilder = Builder;
		Application.LoadLevel (scene);
	}

	/// Plays one command and answers with what the screen shows after it.
	public static string Run (string command) {
		// Extra spaces are ignored; an empty line gives no words, so FirstOrDefault is null and
		// only the screen prints.
		string[] words = command.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words.FirstOrDefault ()) {
		case null:
			break;
		case "wait":
			// Seconds become whole frames of Step: wait 1 plays 10 frames, while wait 0.04 rounds
			// to none and plays nothing.
			for (int frames = (int)Math.Round (Number (words[1]) / Step); frames > 0; frames--)
				Engine.Frame (Step);
			break;
		case "key":
			// The key is held for this one frame only; the name must match a KeyCode member
			// exactly.
			Engine.Frame (Step, Enum.Parse<KeyCode> (words[1]));
			break;
		case "score":
			// No frame is played, so no script runs until a later command plays one.
			ScoreManager.score = int.Parse (words[1]);
			break;
		case "prefs":
			return string.Join (", ", Engine.Prefs.Select (p => p.Key + "=" + p.Value)) + "\n" + Screen ();
		default:
			// Anything else names an object: 'speed NAME v' sets its x velocity, 'NAME Method'
			// sends it that message; Find misses inactive objects, which answer 'not on screen'.
			bool speed = words[0] == "speed";
			string name = words[speed ? 1 : 0];
			GameObject target = GameObject.Find (name);
			if (target == null)
				return name + " is not on screen";
			if (speed)
				target.GetComponent<Rigidbody> ().velocity = new Vector3 (Number (words[2]), 0f, 0f);
			else
				Engine.Frame (Step, input: () => target.SendMessage (words[1]));
			break;
		}
		return Screen ();
	}

	static float Number (string word) => float.Parse (word, CultureInfo.InvariantCulture);

	/// <summary>
	/// Scene, time scale, audio, then each active object with its label in quotes and any nonzero
	/// rotation, e.g. Wheel1 (100, 0, 0).
	/// </summary>
	static string Screen () =>
		Application.loadedLevelName + " | time scale " + Time.timeScale + " | audio " + (AudioListener.pause ? "paused" : "on") + " | " +
		string.Join (", ", Engine.Objects.Where (o => o.activeInHierarchy).Select (o =>
			o.name + (o.GetComponent<Text> () is Text label ? " \"" + label.text + "\"" : "") +
			(o.transform.eulerAngles.magnitude != 0 ? " " + o.transform.eulerAngles : "")));

	/// <summary>
	/// Unknown names give null, which Engine.Load reports as not in the build; Robot plus any
	/// integer is a level, so Robot12 gives Level (12) and Robotx fails.
	/// </summary>
	static Action Builder (string scene) {
		Action build = scene switch {
			"MainMenu" => MainMenu,
			"Bus_Selection" => BusSelection,
			"mode_selection" => ModeSelection,
			"loadinglevel" => () => Make ("Loading").AddComponent<loadingscript> (),
			_ => scene.StartsWith ("Robot") && int.TryParse (scene.Substring (5), out int level) ? () => Level (level) : null
		};
		if (build == null)
			return null;
		return () => {
			// The ad object is kept across loads, so it is made only when missing, and before the
			// scene's objects so it exists when their scripts wake.
			if (GameObject.Find ("Ampiri") == null) {
				GameObject ampiri = Make ("Ampiri");
				ampiri.AddComponent<AdsSdk> ();
				UnityEngine.Object.DontDestroyOnLoad (ampiri);
			}
			build ();
		};
	}

	/// <summary>
	/// The parent is set before SetActive, since activeInHierarchy reads it; scripts added later
	/// wake only while the object is active in the hierarchy.
	/// </summary>
	static GameObject Make (string name, GameObject parent = null, bool active = true) {
		var made = new GameObject (name);
		made.transform.parent = parent?.transform;
		made.SetActive (active);
		return made;
	}

	static void MainMenu () {
		Make ("Play").AddComponent<playgame> ();
		Make ("Ads").AddComponent<Ads> ();
		var opener = Make ("QuitDialogue").AddComponent<quitdialogueopen> ();
		// No and Yes sit under the hidden box, so their scripts stay asleep and Find misses them
		// until the box is shown.
		GameObject box = opener.exitdialoguebox = Make ("ExitBox", active: false);
		Make ("No", box).AddComponent<close_dialogue> ().dialogbox = box;
		Make ("Yes", box).AddComponent<quitgame> ();
		Make ("Feedback").AddComponent<feedback> ();
		Make ("MoreApps").AddComponent<moreapps> ();
	}

	static void BusSelection () {
		GameObject bus1 = Make ("Bus1"), bus2 = Make ("Bus2", active: false), image = Make ("Image", active: false);
		GameObject select = Make ("Select");
		var left = Make ("LeftArrow").AddComponent<leftarrow> ();
		left.bus1 = bus1;
		left.bus2 = bus2;
		left.Image = image;
		left.selectbtn = select;
		var right = Make ("RightArrow").AddComponent<rightarrow> ();
		right.bus1 = bus1;
		right.bus2 = bus2;
		right.Image = image;
		right.selectbtn = select;
		var manage = select.AddComponent<bus_selection_manage> ();
		manage.bus1 = bus1;
		manage.bus2 = bus2;
		var toggle = Make ("Sound").AddComponent<sound> ();
		toggle.musicon = Make ("SoundOn");
		toggle.musicoff = Make ("SoundOff", active: false);
	}

	static void ModeSelection () {
		var manage = Make ("Levels").AddComponent<level_manage> ();
		// Fills the public fields level2 to level15 by name with the matching lock; level 1 has
		// none.
		for (int level = 2; level <= 15; level++)
			typeof (level_manage).GetField ("level" + level).SetValue (manage, Make ("Lock" + level));
		for (int level = 1; level <= 15; level++)
			Make ("Level" + level).AddComponent<level_selection> ().levelname = "Robot" + level;
		Make ("Back").AddComponent<playgame> ();
	}

	static void Level (int level) {
		GameObject timer = Make ("Timer");
		var limit = timer.AddComponent<TimeRequiredScript> ();
		limit.timerLabel = timer.AddComponent<Text> ();
		limit.time = 60;
		limit.levelfailedtext = Make ("LevelFailed", active: false);
		GameObject score = Make ("Score");
		score.AddComponent<Text> ();
		score.AddComponent<ScoreManager> ();
		GameObject menu = Make ("PauseMenu", active: false);
		Make ("PauseButton").AddComponent<Pause> ().pausemenu = menu;
		Make ("Resume", menu).AddComponent<resume> ().pausemenu = menu;
		Make ("Restart", menu).AddComponent<restartlevel> ();
		var next = Make ("Next").AddComponent<resume> ();
		next.pausemenu = menu;
		// From level 15 this names Robot16, which Builder still builds as a level.
		next.levelname = "Robot" + (level + 1);
		var home = Make ("Home").AddComponent<backtomain> ();
		home.exitGUI = Make ("ExitBox", active: false);
		home.pausemenu = menu;
		var reset = Make ("Reset").AddComponent<reseter> ();
		reset.car1 = Car (1);
		reset.car2 = Car (2);
	}

	static GameObject Car (int number) {
		GameObject car = Make ("Car" + number);
		car.AddComponent<Rigidbody> ();
		car.AddComponent<SpeedCheck> ().rotate = Make ("Wheel" + number, car).AddComponent<Rotation1> ();
		return car;
	}
}
