/*
 * Looks up a named function in a global Lua table and calls it with the FSM's owner and a target
 * object. The returned Vector3 is stored in an FSM variable once, when the state is entered.
 */
using UnityEngine;
using HutongGames.PlayMaker;
using System;
using SLua;

namespace HutongGames.PlayMaker.Actions
{

	[ActionCategory("Game")]
	[Tooltip("Game Action.")]
	public class LogicVectorWithObj : FsmStateAction
	{

		[RequiredField]
		public FsmString LibTable;

		[RequiredField]
		public FsmString FuncName;

        [RequiredField]
		public FsmGameObject TargetObject;

		[UIHint(UIHint.Variable)]
		[RequiredField]
		public FsmVector3 StoreResult;


		public override void Reset()
		{

		}

		public override void OnEnter()
		{
			DoCall();
			Finish();
		}
		public override void OnUpdate()
		{
			DoCall();
		}


		void DoCall()
		{
			var table = LuaManager.Instance().GetGlobal(LibTable.Value) as LuaTable;
			var func = (LuaFunction)table[FuncName.Value];
			
			// The unboxing cast throws if the Lua function returns nil or any value that is not a
			// Vector3.
			var result = (Vector3)func.call(Owner, TargetObject.Value);
			StoreResult.Value = result;
		}
	}
}
