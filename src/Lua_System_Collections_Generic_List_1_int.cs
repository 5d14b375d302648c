/// <summary>
/// Registers List&lt;int&gt; for Lua under the name List_int, adding no members and no parent type.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_System_Collections_Generic_List_1_int : SLua.LuaObject {
	[UnityEngine.Scripting.Preserve]
	static public void reg(System.IntPtr l) {
		getTypeTable(l,"System.Collections.Generic.List_int");
		createTypeMetatable(l,null, typeof(System.Collections.Generic.List<System.Int32>));
	}
}
