using UnityEngine;

public class Pause : MonoBehaviour {

	public GameObject pausemenu;

	float deltaTime = 0.0f;

	static string outputMessage = string.Empty;
	
	public static string OutputMessage {
		set { outputMessage = value; }
	}


	// Use this for initialization
	void Start () {
		





	
	}
	
	// Update is called once per frame
	void Update () {


		// Moving average of frame time. Each frame moves it 10% toward the latest delta.
		deltaTime += (Time.deltaTime - deltaTime) * 0.1f;





	}

		public void OnMouseDown () {


		// Resume sets these back.
		Time.timeScale = 0;
		AudioListener.pause = true;
		pausemenu.SetActive(true);

		
		
	}
}
