using UnityEngine;
using UnityEngine.UI;

public class rightarrow : MonoBehaviour {

	public GameObject rytarrow;
	public GameObject leftarrow;
	public GameObject bus1;

	public GameObject bus2;
	public GameObject Image;
	public GameObject selectbtn;

	public GameObject jeep2lock;
	string isjeeplocked;
	public GameObject lock2text;
	public int valueforlock;


	bool isbusselected;
	string levelreached;


	bool iscar2unlocked;


	// Use this for initialization
	void Start () {
		levelreached = PlayerPrefs.GetString ("savedlevel");
		
	}
	
	// Update is called once per frame
	void Update () {

		
	}
	/// <summary>
	/// Always shows bus2, whichever bus was visible.
	/// </summary>
	public void OnMouseDown () {
		isbusselected = false;
		bus1.SetActive(false);
		bus2.SetActive(true);
		Image.SetActive(true);
		Debug.Log(levelreached);
		// The select button is hidden first and shown again only when the saved level is Robot5
		// through Robot15, so bus2 stays unselectable before that.
		selectbtn.SetActive(false);
		
		if(levelreached == "Robot5" ||levelreached == "Robot6" ||levelreached == "Robot7" ||levelreached == "Robot8" ||levelreached == "Robot9" ||levelreached == "Robot10" ||levelreached == "Robot11" ||levelreached == "Robot12" ||levelreached == "Robot13" ||levelreached == "Robot14" ||levelreached == "Robot15" )
		selectbtn.SetActive(true);
		isbusselected = true;
	}
}
