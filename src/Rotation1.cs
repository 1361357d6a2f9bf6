using UnityEngine;

public class Rotation1 : MonoBehaviour {
	public float speed = 100f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// X turns by speed degrees each frame, not per second.
		transform.Rotate (new Vector3 (speed, 0f, 0f*Time.deltaTime));	
	}
}
