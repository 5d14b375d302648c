/// <summary>
/// Lets Lua call Init on a GetLanguage component and read or change its LuaDelegateName string.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_GetLanguage : SLua.LuaObject {
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Init(System.IntPtr l) {
		try {
			GetLanguage self=(GetLanguage)checkSelf(l);
			self.Init();
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_LuaDelegateName(System.IntPtr l) {
		try {
			GetLanguage self=(GetLanguage)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.LuaDelegateName);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_LuaDelegateName(System.IntPtr l) {
		try {
			GetLanguage self=(GetLanguage)checkSelf(l);
			System.String v;
			// Slot 2 supplies the new name, since slot 1 is the component itself.
			checkType(l,2,out v);
			self.LuaDelegateName=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(System.IntPtr l) {
		getTypeTable(l,"GetLanguage");
		addMember(l,Init);
		addMember(l,"LuaDelegateName",get_LuaDelegateName,set_LuaDelegateName,true);
		// Registering MonoBehaviour as the base type lets inherited component members resolve
		// through its table.
		createTypeMetatable(l,null, typeof(GetLanguage),typeof(UnityEngine.MonoBehaviour));
	}
}
