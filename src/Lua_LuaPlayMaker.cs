/// <summary>
/// Registers LuaPlayMaker for Lua with no members, naming MonoBehaviour as its parent type.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_LuaPlayMaker : SLua.LuaObject {
	[UnityEngine.Scripting.Preserve]
	static public void reg(System.IntPtr l) {
		getTypeTable(l,"LuaPlayMaker");
		createTypeMetatable(l,null, typeof(LuaPlayMaker),typeof(UnityEngine.MonoBehaviour));
	}
}
