/// <summary>
/// Exposes the SetTarget and Refresh methods of HollowMask, registered with a UI Graphic base, to
/// Lua; both calls return only the success flag.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_HollowMask : SLua.LuaObject {
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetTarget(System.IntPtr l) {
		try {
				HollowMask self=(HollowMask)checkSelf(l);
				UnityEngine.RectTransform a1;
				// The target RectTransform is read from slot 2 and passed straight to SetTarget; a
				// wrong type ends in the catch and becomes a Lua error.
				checkType(l,2,out a1);
				self.SetTarget(a1);
				pushValue(l,true);
				return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Refresh(System.IntPtr l) {
		try {
				HollowMask self=(HollowMask)checkSelf(l);
				self.Refresh();
				pushValue(l,true);
				return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(System.IntPtr l) {
		getTypeTable(l,"HollowMask");
		addMember(l,SetTarget);
		addMember(l,Refresh);
		createTypeMetatable(l,null, typeof(HollowMask),typeof(UnityEngine.UI.Graphic));
	}
}
