/// <summary>
/// Exposes the static ResourceLoader.LoadBundle to Lua: the wrapper reads one string at stack index
/// 1, calls LoadBundle and pushes only true, or hands any exception to error.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_ResourceLoader : SLua.LuaObject {
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int LoadBundle_s(System.IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			ResourceLoader.LoadBundle(a1);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(System.IntPtr l) {
		getTypeTable(l,"ResourceLoader");
		addMember(l,LoadBundle_s);
		createTypeMetatable(l,null, typeof(ResourceLoader));
	}
}
