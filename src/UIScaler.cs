/*
 * Relays mouse enter and exit as SELECT and UNSELECT events to a PlayMakerFSM on the same object,
 * if one exists, and enlarges the object while it has focus.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIScaler : MonoBehaviour {

	public Vector3 raw_scale;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void OnMouseEnter(){
		PlayMakerFSM fsm = GetComponent<PlayMakerFSM>();
		if( !fsm ) return;
		fsm.SendEvent("SELECT");
	}

	public void OnMouseExit(){
		PlayMakerFSM fsm = GetComponent<PlayMakerFSM>();
		if( !fsm ) return;
		fsm.SendEvent("UNSELECT");
	}

	public void FocusIn(){
		var button = GetComponent<Button>();
		// A non-interactable Button blocks the scale change, but objects without a Button always
		// scale; a raw_scale of (1,1,1) becomes 1.1 on each axis.
		if( button && !button.interactable ) return;
		Vector3 new_scale = raw_scale * 1.1f;
		gameObject.transform.localScale = new_scale;
	}
	
	public void FocusOut(){
		var button = GetComponent<Button>();
		if( button && !button.interactable ) return;
		gameObject.transform.localScale = raw_scale;
	}
}
