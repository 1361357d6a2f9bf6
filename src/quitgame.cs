using UnityEngine;
using ChartboostSDK;

public class quitgame : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	public void exitgame () {



		// Closes the app on device. It has no effect in the editor.
		Application.Quit();
	}
}
