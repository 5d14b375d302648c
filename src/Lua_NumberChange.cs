/// <summary>
/// Registers NumberChange for Lua with no members, naming MonoBehaviour as its parent type.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_NumberChange : SLua.LuaObject {
	[UnityEngine.Scripting.Preserve]
	static public void reg(System.IntPtr l) {
		getTypeTable(l,"NumberChange");
		createTypeMetatable(l,null, typeof(NumberChange),typeof(UnityEngine.MonoBehaviour));
	}
}
