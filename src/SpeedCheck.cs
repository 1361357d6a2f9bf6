using UnityEngine;

public class SpeedCheck : MonoBehaviour {

	public Rotation1 rotate;
	// Use this for initialization

	public float vel;
	Rigidbody rigi;
	void Start () {
		rigi = GetComponent<Rigidbody>();
	}
	
	// Update is called once per frame
	void Update () {
		vel = rigi.velocity.magnitude;

		// Rotation is enabled only while speed exceeds 1 unit per second.
		if (vel > 1)
			rotate.enabled = true;
		else
			rotate.enabled = false;
	}
}
