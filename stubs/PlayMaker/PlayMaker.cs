// Stand-in for PlayMaker (HutongGames.PlayMaker and PlayMakerFSM): a plain state machine whose states hold
// actions and whose events lead from state to state, set up by the host as a scene would.
using System;
using System.Collections.Generic;
using HutongGames.PlayMaker;
using UnityEngine;

namespace HutongGames.PlayMaker
{
	public class ActionCategoryAttribute : Attribute { public ActionCategoryAttribute(string category) { } }
	public class TooltipAttribute : Attribute { public TooltipAttribute(string text) { } }
	public class RequiredFieldAttribute : Attribute { }
	public enum UIHint { Variable, FsmGameObject, FsmBool, FsmFloat }
	public class UIHintAttribute : Attribute { public UIHintAttribute(UIHint hint) { } }

	public class FsmString { public string Value; }
	public class FsmFloat { public float Value; }
	public class FsmBool { public bool Value; }
	public class FsmGameObject { public GameObject Value; }
	public class FsmVector3
	{
		public Vector3 Value;
		public bool IsNone;
	}

	public abstract class FsmStateAction
	{
		internal bool finished;
		public GameObject Owner { get; internal set; }
		public virtual void Reset() { }
		public virtual void OnEnter() { }
		public virtual void OnUpdate() { }
		public void Finish() { finished = true; }
	}

	public class FsmState
	{
		public string Name;
		public FsmStateAction[] Actions = new FsmStateAction[0];
		/// <summary>Event name to the name of the state it leads to.</summary>
		public Dictionary<string, string> Transitions = new Dictionary<string, string>();
	}
}

public class PlayMakerFSM : MonoBehaviour
{
	public List<FsmState> States = new List<FsmState>();
	public FsmState ActiveState;

	/// <summary>Moves to the state the event leads to from the active state, and enters it.</summary>
	public void SendEvent(string eventName)
	{
		if (ActiveState == null || !ActiveState.Transitions.TryGetValue(eventName, out string next)) return;
		ActiveState = States.Find(s => s.Name == next);
		foreach (FsmStateAction a in ActiveState.Actions)
		{
			a.Owner = gameObject;
			a.finished = false;
			a.OnEnter();
		}
	}

	void Update()
	{
		if (ActiveState == null) return;
		foreach (FsmStateAction a in ActiveState.Actions)
			if (!a.finished) a.OnUpdate();
	}
}
