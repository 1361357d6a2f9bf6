using UnityEngine;

public class feedback : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	
	public void OnMouseDown () {
		// Opens this game's store page in the store app or browser.
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.futuristic_robot_battle");
	}
}
