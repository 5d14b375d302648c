/// <summary>
/// Binds GameInfo for Lua: a version-string method, a static Instance accessor, and the
/// game_version int array as a read-write property, all following the flag-then-value return
/// convention.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_GameInfo : SLua.LuaObject {
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetVersionString(System.IntPtr l) {
		try {
			GameInfo self=(GameInfo)checkSelf(l);
			var ret=self.GetVersionString();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Instance_s(System.IntPtr l) {
		// Unlike the other wrappers, this one calls no checkSelf, so Lua can call it on the type
		// itself without an instance.
		try {
			
				var ret=GameInfo.Instance();
				pushValue(l,true);
				pushValue(l,ret);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_game_version(System.IntPtr l) {
		try {
			GameInfo self=(GameInfo)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.game_version);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_game_version(System.IntPtr l) {
		try {
			GameInfo self=(GameInfo)checkSelf(l);
			System.Int32[] v;
			// checkArray converts the Lua value in slot 2 into an Int32 array, and the assignment
			// then replaces the field's array reference as a whole.
			checkArray(l,2,out v);
			self.game_version=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(System.IntPtr l) {
		getTypeTable(l,"GameInfo");
		addMember(l,GetVersionString);
		addMember(l,Instance_s);
		addMember(l,"game_version",get_game_version,set_game_version,true);
		// No base type is given here, unlike the component bindings, so lookups stop at this
		// table.
		createTypeMetatable(l,null, typeof(GameInfo));
	}
}
