/*
 * Calls the Lua function TryMoveCard from the global PMLib table with the FSM's owner and the x
 * and y values. It runs once on entering the state, or every frame when everyFrame is set.
 */
using UnityEngine;
using HutongGames.PlayMaker;
using System;
using SLua;

namespace HutongGames.PlayMaker.Actions
{

    [ActionCategory("Game")]
	[Tooltip("Game Action.")]
	public class TryCardMove : FsmStateAction
	{
		[RequiredField]
		[UIHint(UIHint.FsmFloat)]
		public FsmFloat x;

		[UIHint(UIHint.FsmFloat)]
		[RequiredField]
		public FsmFloat y;

		public bool everyFrame;


		public override void Reset()
		{
			everyFrame = false;
		}

		public override void OnEnter()
		{
			DoCall();

			if (!everyFrame)
			{
				Finish();
			}
		}
		public override void OnUpdate()
		{
			DoCall();
		}


		void DoCall()
		{
			var table = LuaManager.Instance().GetGlobal("PMLib") as LuaTable;
			var func = (LuaFunction)table["TryMoveCard"];
			
			// Any value returned by the Lua function is discarded.
			func.call(Owner, x.Value, y.Value);
		}
	}
}
