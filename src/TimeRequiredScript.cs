/*
 * Counts a level timer down in game time and shows it as m:ss; once the whole-second count drops
 * below zero, it shows the failure object and freezes time and audio.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TimeRequiredScript : MonoBehaviour {

	public bool islevelfailed;

	public Text timerLabel;
	public GameObject levelfailedtext;

	
	public float time;
	int minutes,seconds;
	public int time2;
	// Use this for initialization
	void Start () {
		islevelfailed = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(islevelfailed == false){
			time -= Time.deltaTime;
			
			minutes = time2/60;
			seconds  = time2%60;
				
		
		}
			
	
		if(time2 >= 0 && islevelfailed == false){
			// The int cast truncates toward zero, so time 0.5 and -0.5 both give 0, and failure
			// starts only when time reaches -1.
			time2 = (int)time;
			timerLabel.text = string.Format ("{0:0}:{1:00}",minutes,seconds);
		
		}

		if (time2 < 0 && islevelfailed == false) {
			islevelfailed = true;
			levelfailedtext.SetActive(true);
			Time.timeScale = 0;
			AudioListener.pause = true;
		}
	}

	public IEnumerator waitTime(){
		yield return new WaitForSeconds(3);
		SceneManager.LoadScene("Main");

	}

}
