using UnityEngine;

public class close_dialogue : MonoBehaviour {
	public GameObject dialogbox;

	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {}
	public void OnMouseDown () {
		// Only hides the dialog. Time scale and audio are left as they are.
		dialogbox.SetActive (false);
		}
}
