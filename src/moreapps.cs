using UnityEngine;

public class moreapps : MonoBehaviour {
	
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}

	public void OnMouseDown () {
		// Opens the developer's store listing of other games.
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Developer");


	}

}
