using UnityEngine;

public class sound : MonoBehaviour {

	public GameObject musicon;
	public GameObject musicoff;

	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void soundon () {
		// The sound key stores 1 for on and 0 for off. The icons swap to match.
		PlayerPrefs.SetInt ("sound", 1);
		AudioListener.pause = false;
		musicon.SetActive (true);
		musicoff.SetActive (false);

		
	}

	public void soundoff () {
		PlayerPrefs.SetInt ("sound", 0);
		AudioListener.pause = true;
		
		
		musicon.SetActive (false);
		musicoff.SetActive (true);
		
	}
}
