/*
 * Plays the AudioSource on this object once, delay_time seconds after Awake.
 */
using UnityEngine;

public class DelayPlaySound : MonoBehaviour {

	public	float	delay_time;

	void Awake ()
	{
		Invoke("PlaySound", delay_time);
	}

	void Update () 
	{

	}

	void PlaySound()
	{
		GetComponent<AudioSource>().Play();
	}
}
