/*
 * Destroys its own GameObject delay_time seconds after Start runs.
 */
using UnityEngine;

public class DestroyPaticle : MonoBehaviour {

	public	float	delay_time;

	void Start ()
	{
		Destroy(this.gameObject, delay_time);
	}

	void Update () 
	{
	}
}
