/// <summary>
/// Registers LinkImageText for Lua with no members, naming Text as its parent type.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_LinkImageText : SLua.LuaObject {
	[UnityEngine.Scripting.Preserve]
	static public void reg(System.IntPtr l) {
		getTypeTable(l,"LinkImageText");
		createTypeMetatable(l,null, typeof(LinkImageText),typeof(UnityEngine.UI.Text));
	}
}
