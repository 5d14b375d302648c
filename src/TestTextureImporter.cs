using UnityEngine;

/// <summary>
/// Has no behaviour. Both of its Unity callbacks are empty.
/// </summary>
public class TestTextureImporter: MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
