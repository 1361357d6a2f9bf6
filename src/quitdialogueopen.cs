using UnityEngine;

public class quitdialogueopen : MonoBehaviour {

	public GameObject exitdialoguebox;
	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {
		// Audio is unpaused every frame. Escape is the Android back button.
		AudioListener.pause = false;
		if (Input.GetKey (KeyCode.Escape))
		{
			exitdialoguebox.SetActive(true);}
	}
}
