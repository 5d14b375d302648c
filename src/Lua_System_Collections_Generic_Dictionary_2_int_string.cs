/// <summary>
/// Registers Dictionary&lt;int,string&gt; for Lua under the name Dictionary_int_string, adding no
/// members and no parent type.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_System_Collections_Generic_Dictionary_2_int_string : SLua.LuaObject {
	[UnityEngine.Scripting.Preserve]
	static public void reg(System.IntPtr l) {
		getTypeTable(l,"System.Collections.Generic.Dictionary_int_string");
		createTypeMetatable(l,null, typeof(System.Collections.Generic.Dictionary<System.Int32,System.String>));
	}
}
