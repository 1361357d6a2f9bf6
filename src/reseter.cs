/*
 * Resets car rotations to zero and raises nu briefly when clicked.
 */
using UnityEngine;

public class reseter : MonoBehaviour {

	public GameObject car1, car2, car3, car4, car5;

	public bool nu;
	// Use this for initialization

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Ressett () {
		car1.transform.eulerAngles = new Vector3(0f, 0f, 0f);
		car2.transform.eulerAngles = new Vector3(0f, 0f, 0f);
	}




	public void OnClick()
	{       
		nu = true;
		// falsing is called by name after 0.15 s of scaled time, so nu stays true that long, and
		// stays set while timeScale is 0.
		Invoke("falsing", 0.15f);
		if(car1.activeInHierarchy){
			car1.transform.eulerAngles = new Vector3(0f, 0f, 0f);
		}
	}

	void falsing()
	{
		nu = false;
	}


}
