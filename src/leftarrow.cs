/*
 * Left arrow of the bus picker: switches the display from bus2 to bus1 and enables selection, and
 * keeps the select button shown while the saved level is Robot5.
 */
using UnityEngine;
using UnityEngine.UI;

public class leftarrow : MonoBehaviour {
	public GameObject Image;
	public GameObject rytarrow;
	public GameObject leftarr;
	public GameObject bus1;
	public GameObject bus2;
	public GameObject selectbtn;
	public GameObject jeep2lock;
	public GameObject lock2text;
	public Text locktext;

	public int valueforlock;

	string levelreached;


	bool isbusselected;
	bool iscar2unlocked;


	// Use this for initialization
	void Start () {
		// Read once, so a level saved later in this scene is not seen here.
		levelreached = PlayerPrefs.GetString ("savedlevel");
	
	}
	
	// Update is called once per frame
	void Update () {

		if (levelreached == "Robot5") {
			selectbtn.SetActive(true);
		}
			
	}

		
		public void OnMouseDown () {
			
		
			
			if(bus2.activeInHierarchy){
				bus2.SetActive(false);
				bus1.SetActive(true);
				Image.SetActive(false);
				selectbtn.SetActive(true);
				isbusselected = true;
			}
		
		}
}
