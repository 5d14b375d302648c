using UnityEngine;

/// <summary>
/// Sits in scene "main": runs the Lua GameLoop and steps the Lua GC every frame.
/// </summary>
public class MainLoop : MonoBehaviour {

	void Update () {
		LuaManager.Instance().LuaLoop();
		LuaManager.Instance().StepGC();
	}
}
