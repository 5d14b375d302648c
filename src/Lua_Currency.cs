/// <summary>
/// Exposes a Currency object's methods to Lua through SLua: each wrapper reads its arguments off
/// the Lua stack, calls the matching Currency member and pushes true followed by any result, and
/// reg gathers them into the Currency type table. The instance wrappers expect the Currency object
/// at stack index 1, so the first real argument sits at index 2. Instance_s reads nothing from the
/// stack and pushes the Currency object itself.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_Currency : SLua.LuaObject {
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Encode(System.IntPtr l) {
		try {
			Currency self=(Currency)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			var ret=self.Encode(a1);
			pushValue(l,true);
			pushValue(l,ret);
			// Two values were pushed, the true flag and Encode's result, so the count is 2.
			return 2;
		}
		catch(System.Exception e) {
			// A bad argument or an exception thrown by Currency ends up here, and the count that
			// error returns replaces the normal one.
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Decode(System.IntPtr l) {
		try {
			Currency self=(Currency)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			var ret=self.Decode(a1);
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
	static public int GetCurrency(System.IntPtr l) {
		try {
			Currency self=(Currency)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			var ret=self.GetCurrency(a1);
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
	static public int SetCurrency(System.IntPtr l) {
		try {
			Currency self=(Currency)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			self.SetCurrency(a1,a2);
			pushValue(l,true);
			// SetCurrency returns nothing, so only the true flag is pushed and the count is 1.
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ChangeCurrency(System.IntPtr l) {
		try {
			Currency self=(Currency)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			var ret=self.ChangeCurrency(a1,a2);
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
		try {
			var ret=Currency.Instance();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(System.IntPtr l) {
		getTypeTable(l,"Currency");
		addMember(l,Encode);
		addMember(l,Decode);
		addMember(l,GetCurrency);
		addMember(l,SetCurrency);
		addMember(l,ChangeCurrency);
		addMember(l,Instance_s);
		createTypeMetatable(l,null, typeof(Currency));
	}
}
