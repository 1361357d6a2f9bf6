using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour {
	public static int score;
	Text text;
	
	// Use this for initialization
	
	void Awake () 
	{
		text = GetComponent <Text> ();
		// The static score resets to zero whenever this component wakes.
		score = 0;
	}

	void Start () {

	}
	
	// Update is called once per frame
	void Update () 
	{
		text.text = "     " + score;
		// Written to PlayerPrefs every frame, as a float.
		PlayerPrefs.SetFloat("Score", score);
	}
}
