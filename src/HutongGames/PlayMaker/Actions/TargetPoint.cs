/*
 * Drives a TargetPointer component on an arrow object by showing or hiding the pointer. While it
 * is shown, the pointer can be moved to a start position and is aimed at the point (x, y, 0). This
 * runs once on entering the state, or every frame when everyFrame is set.
 */
using UnityEngine;
using HutongGames.PlayMaker;
using System;
using SLua;

namespace HutongGames.PlayMaker.Actions
{

	[ActionCategory("Game")]
	[Tooltip("Game Action.")]
	public class TargetPoint : FsmStateAction
	{
		[UIHint(UIHint.FsmGameObject)]
		[RequiredField]
		public FsmGameObject arrow;

        [RequiredField]
        [UIHint(UIHint.FsmBool)]
        public FsmBool IsShow;

		[RequiredField]
		[UIHint(UIHint.FsmFloat)]
		public FsmFloat x;

		[UIHint(UIHint.FsmFloat)]
		[RequiredField]
		public FsmFloat y;

        [UIHint(UIHint.Variable)]
        public FsmVector3 start_position;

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
			var self = arrow.Value;
			var com = self.GetComponent<TargetPointer>();
			com.ShowPointer(IsShow.Value);
            if (!IsShow.Value)
                return;
            // start_position is optional; when it is left as None, the pointer keeps its current
            // position before aiming.
            if (!start_position.IsNone)
                com.SetPointerPosition(start_position.Value);
			com.PointTarget(new Vector3(x.Value, y.Value, 0));
		}
	}
}
