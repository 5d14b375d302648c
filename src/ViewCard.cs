using UnityEngine;

public class ViewCard : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The right button is checked first. Each click sends exactly one event, and objects without a
	/// state machine ignore it.
	/// </summary>
	public void OnMouseOver(){
		if( Input.GetMouseButtonDown(1) ){
			PlayMakerFSM fsm = GetComponent<PlayMakerFSM>();
			if( !fsm ) return;
			fsm.SendEvent("RIGHT_CLICK");
		}else if( Input.GetMouseButtonDown(0) ){
			PlayMakerFSM fsm = GetComponent<PlayMakerFSM>();
			if( !fsm ) return;
			fsm.SendEvent("LEFT_CLICK");
		}
	}
}
