using UnityEngine;

public class self_rotate : MonoBehaviour {

	public float rotate_speed;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// rotate_speed is in degrees per frame, not per second, so the spin rate depends on the
		// frame rate.
		transform.Rotate(0.0f, 0.0f, rotate_speed);
	}
}
