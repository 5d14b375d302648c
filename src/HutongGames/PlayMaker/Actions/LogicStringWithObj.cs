/*
 * Looks up a named function in a global Lua table and calls it with the FSM's owner and a target
 * object. The returned string is stored in an FSM variable once, when the state is entered.
 */
using UnityEngine;
using HutongGames.PlayMaker;
using System;
using SLua;

namespace HutongGames.PlayMaker.Actions
{
 	[ActionCategory("Game")]
	[Tooltip("Game Action.")]
	public class LogicStringWithObj : FsmStateAction
	{

		[RequiredField]
		public FsmString LibTable;

		[RequiredField]
		public FsmString FuncName;

        [RequiredField]
		public FsmGameObject TargetObject;

		[UIHint(UIHint.Variable)]
		[RequiredField]
		public FsmString StoreResult;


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
			// If the global is missing or is not a table, table is null and the indexing below
			// throws.
			var table = LuaManager.Instance().GetGlobal(LibTable.Value) as LuaTable;
			var func = (LuaFunction)table[FuncName.Value];
			
			var result = (string)func.call(Owner, TargetObject.Value);
			StoreResult.Value = result;
		}
	}
}
