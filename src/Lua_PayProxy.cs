/// <summary>
/// Registers PayProxy for Lua without members, with MonoBehaviour as parent type.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_PayProxy : SLua.LuaObject {
	[UnityEngine.Scripting.Preserve]
	static public void reg(System.IntPtr l) {
		getTypeTable(l,"PayProxy");
		createTypeMetatable(l,null, typeof(PayProxy),typeof(UnityEngine.MonoBehaviour));
	}
}
