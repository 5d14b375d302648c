/// <summary>
/// Exposes four static MyObscuredPrefs methods to Lua: each wrapper reads its arguments starting at
/// stack index 1, calls the method and pushes true, plus the stored value in GetInt's case. reg
/// puts all four into the MyObscuredPrefs type table.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_MyObscuredPrefs : SLua.LuaObject {
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetCryptoKey_s(System.IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			MyObscuredPrefs.SetCryptoKey(a1);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetLockToDevice_s(System.IntPtr l) {
		// Takes no arguments, so nothing is read from the stack before the call.
		try {
			MyObscuredPrefs.SetLockToDevice();
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetInt_s(System.IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			var ret=MyObscuredPrefs.GetInt(a1);
			pushValue(l,true);
			pushValue(l,ret);
			// GetInt is the one wrapper here with a result, so two values come back: the true flag
			// and the int.
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetInt_s(System.IntPtr l) {
		// The key is read at index 1 and the int at index 2.
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			MyObscuredPrefs.SetInt(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(System.IntPtr l) {
		getTypeTable(l,"MyObscuredPrefs");
		addMember(l,SetCryptoKey_s);
		addMember(l,SetLockToDevice_s);
		addMember(l,GetInt_s);
		addMember(l,SetInt_s);
		createTypeMetatable(l,null, typeof(MyObscuredPrefs));
	}
}
