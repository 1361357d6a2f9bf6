using UnityEngine;

public class Rotation1 : MonoBehaviour {
	public float speed = 100f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// X turns by speed degrees per second of game time.
		transform.Rotate (new Vector3 (speed*Time.deltaTime, 0f, 0f));	
	}
}
