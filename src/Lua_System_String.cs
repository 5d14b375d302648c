/// <summary>
/// Registers System.String for Lua with no members and no parent type.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_System_String : SLua.LuaObject {
	[UnityEngine.Scripting.Preserve]
	static public void reg(System.IntPtr l) {
		getTypeTable(l,"System.String");
		createTypeMetatable(l,null, typeof(System.String));
	}
}
