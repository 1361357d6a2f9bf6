/*
 * Hides level-selection objects for levels already reached, based on the savedlevel string in
 * PlayerPrefs. The string is read once at Start, and the matching branch in Update runs every
 * frame.
 */
using UnityEngine;

public class level_manage : MonoBehaviour {

	/// <summary>
	/// The fields run from level2 to level15; there is no level1 field, so the first level is never
	/// hidden here.
	/// </summary>
	public GameObject level2, level3, level4, level5, level6, level7, level8, level9, level10, level11, level12, level13, level14, level15;

	/// <summary>
	/// Holds values such as "Robot7", which resume.nextlevel writes under savedlevel.
	/// </summary>
	string levelreached;

	// Use this for initialization
	void Start () {
		// Read only here, so a savedlevel written while this scene is open takes effect only on
		// the next load.
		levelreached = PlayerPrefs.GetString ("savedlevel");
	
	}
	
	// Update is called once per frame
	void Update () {
		// Saved level RobotN (2..15) hides level2 through levelN, and exactly one branch can match.
		// Any other value, including empty, hides nothing. The same result is applied every frame.
		if (levelreached == "Robot2")
			level2.SetActive (false);
		// Matching is exact and case-sensitive: "Robot3" matches here, while "robot3" or "Robot03"
		// match nothing.
		if (levelreached == "Robot3") {
			level2.SetActive (false);
			level3.SetActive (false);
		}
		if (levelreached == "Robot4") {
			level2.SetActive (false);
			level3.SetActive (false);
			level4.SetActive (false);
		}
		if (levelreached == "Robot5") {
			level2.SetActive (false);
			level3.SetActive (false);
			level4.SetActive (false);
			level5.SetActive (false);
		}
		// Branches do not build on one another, so each one lists every lower level itself; Robot6
		// hides five objects, level2 to level6.
		if (levelreached == "Robot6") {
			level2.SetActive (false);
			level3.SetActive (false);
			level4.SetActive (false);
			level5.SetActive (false);
			level6.SetActive (false);
		}
		if (levelreached == "Robot7") {
			level2.SetActive (false);
			level3.SetActive (false);
			level4.SetActive (false);
			level5.SetActive (false);
			level6.SetActive (false);
			level7.SetActive (false);
		}
		if (levelreached == "Robot8") {
			level2.SetActive (false);
			level3.SetActive (false);
			level4.SetActive (false);
			level5.SetActive (false);
			level6.SetActive (false);
			level7.SetActive (false);
			level8.SetActive (false);
		}
		if (levelreached == "Robot9") {
			level2.SetActive (false);
			level3.SetActive (false);
			level4.SetActive (false);
			level5.SetActive (false);
			level6.SetActive (false);
			level7.SetActive (false);
			level8.SetActive (false);
			level9.SetActive (false);
		}
		// "Robot10" never matches the shorter names such as "Robot1", since == compares whole
		// strings.
		if (levelreached == "Robot10") {
			level2.SetActive (false);
			level3.SetActive (false);
			level4.SetActive (false);
			level5.SetActive (false);
			level6.SetActive (false);
			level7.SetActive (false);
			level8.SetActive (false);
			level9.SetActive (false);
			level10.SetActive (false);
		}
		if (levelreached == "Robot11") {
			level2.SetActive (false);
			level3.SetActive (false);
			level4.SetActive (false);
			level5.SetActive (false);
			level6.SetActive (false);
			level7.SetActive (false);
			level8.SetActive (false);
			level9.SetActive (false);
			level10.SetActive (false);
			level11.SetActive (false);
		}
		// Nothing in this script calls SetActive(true), so an object hidden here stays hidden for
		// the rest of the scene.
		if (levelreached == "Robot12") {
			level2.SetActive (false);
			level3.SetActive (false);
			level4.SetActive (false);
			level5.SetActive (false);
			level6.SetActive (false);
			level7.SetActive (false);
			level8.SetActive (false);
			level9.SetActive (false);
			level10.SetActive (false);
			level11.SetActive (false);
			level12.SetActive (false);
		}
		if (levelreached == "Robot13") {
			level2.SetActive (false);
			level3.SetActive (false);
			level4.SetActive (false);
			level5.SetActive (false);
			level6.SetActive (false);
			level7.SetActive (false);
			level8.SetActive (false);
			level9.SetActive (false);
			level10.SetActive (false);
			level11.SetActive (false);
			level12.SetActive (false);
			level13.SetActive (false);
		}
		if (levelreached == "Robot14") {
			level2.SetActive (false);
			level3.SetActive (false);
			level4.SetActive (false);
			level5.SetActive (false);
			level6.SetActive (false);
			level7.SetActive (false);
			level8.SetActive (false);
			level9.SetActive (false);
			level10.SetActive (false);
			level11.SetActive (false);
			level12.SetActive (false);
			level13.SetActive (false);
			level14.SetActive (false);
		}
		// Robot15 hides all 14 fields; a value past the last field, such as "Robot16", matches no
		// branch and hides nothing.
		if (levelreached == "Robot15") {
			level2.SetActive (false);
			level3.SetActive (false);
			level4.SetActive (false);
			level5.SetActive (false);
			level6.SetActive (false);
			level7.SetActive (false);
			level8.SetActive (false);
			level9.SetActive (false);
			level10.SetActive (false);
			level11.SetActive (false);
			level12.SetActive (false);
			level13.SetActive (false);
			level14.SetActive (false);
			level15.SetActive (false);
		}
		

	}
}
