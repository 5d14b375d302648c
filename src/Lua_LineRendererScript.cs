/// <summary>
/// Gives Lua access to a LineRendererScript component: its Clear and SetColor methods plus
/// read-write properties for the start object, head and body sizes, inner and outer range, maximum
/// body width, ready flag, start position and direction. Every wrapper pulls the component from
/// stack slot 1 with checkSelf, and setters take their value from slot 2. Getters push true and
/// then the value and return 2; setters and methods push only true and return 1. Exceptions,
/// including failed conversions, are turned into Lua errors by error. reg maps script names to
/// these wrappers and sets MonoBehaviour as the base type.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_LineRendererScript : SLua.LuaObject {
	
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Clear(System.IntPtr l) {
		try {
				LineRendererScript self=(LineRendererScript)checkSelf(l);
				self.Clear();
				pushValue(l,true);
				return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetColor(System.IntPtr l) {
		try {
				LineRendererScript self=(LineRendererScript)checkSelf(l);
				UnityEngine.Color a1;
				// The color argument comes from slot 2; if it cannot be read as a
				// UnityEngine.Color, the catch reports the failure to Lua.
				checkType(l,2,out a1);
				self.SetColor(a1);
				pushValue(l,true);
				return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_startObject(System.IntPtr l) {
		try {
			LineRendererScript self=(LineRendererScript)checkSelf(l);
			pushValue(l,true);
			// A GameObject is a reference type, so Lua receives the same object the component
			// holds, not a copy.
			pushValue(l,self.startObject);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_startObject(System.IntPtr l) {
		try {
			LineRendererScript self=(LineRendererScript)checkSelf(l);
			UnityEngine.GameObject v;
			// GameObject is read with the generic checkType<T>, while the float, bool and Vector3
			// fields below use non-generic overloads chosen by the type of the out variable.
			checkType<UnityEngine.GameObject>(l,2,out v);
			self.startObject=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_headWidth(System.IntPtr l) {
		try {
			LineRendererScript self=(LineRendererScript)checkSelf(l);
			pushValue(l,true);
			// headWidth, headLength, bodyWidth, innerRange, outerRange and maxBodyWidth are all
			// floats, pushed as Lua numbers by this same pattern.
			pushValue(l,self.headWidth);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_headWidth(System.IntPtr l) {
		try {
			LineRendererScript self=(LineRendererScript)checkSelf(l);
			System.Single v;
			// The Single out variable selects the float overload of checkType, so headWidth
			// receives a float built from the Lua number in slot 2.
			checkType(l,2,out v);
			self.headWidth=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_headLength(System.IntPtr l) {
		try {
			LineRendererScript self=(LineRendererScript)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.headLength);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_headLength(System.IntPtr l) {
		try {
			LineRendererScript self=(LineRendererScript)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.headLength=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_bodyWidth(System.IntPtr l) {
		try {
			LineRendererScript self=(LineRendererScript)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.bodyWidth);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_bodyWidth(System.IntPtr l) {
		try {
			LineRendererScript self=(LineRendererScript)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.bodyWidth=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_innerRange(System.IntPtr l) {
		try {
			LineRendererScript self=(LineRendererScript)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.innerRange);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_innerRange(System.IntPtr l) {
		try {
			LineRendererScript self=(LineRendererScript)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.innerRange=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_outerRange(System.IntPtr l) {
		try {
			LineRendererScript self=(LineRendererScript)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.outerRange);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_outerRange(System.IntPtr l) {
		try {
			LineRendererScript self=(LineRendererScript)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			// outerRange is written without being compared to innerRange, so this wrapper does
			// nothing to keep the two consistent.
			self.outerRange=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_maxBodyWidth(System.IntPtr l) {
		try {
			LineRendererScript self=(LineRendererScript)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.maxBodyWidth);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_maxBodyWidth(System.IntPtr l) {
		try {
			LineRendererScript self=(LineRendererScript)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			// maxBodyWidth is stored as given; this wrapper applies no bound against bodyWidth.
			self.maxBodyWidth=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_IsReady(System.IntPtr l) {
		try {
			LineRendererScript self=(LineRendererScript)checkSelf(l);
			pushValue(l,true);
			// Because set_IsReady is also registered, Lua can change this flag directly, not only
			// read it.
			pushValue(l,self.IsReady);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_IsReady(System.IntPtr l) {
		try {
			LineRendererScript self=(LineRendererScript)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.IsReady=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_StartPos(System.IntPtr l) {
		try {
			LineRendererScript self=(LineRendererScript)checkSelf(l);
			pushValue(l,true);
			// StartPos is a Vector3 struct, so pushValue gets a copy. Changing the returned vector
			// in Lua leaves the stored value alone until it is written back through set_StartPos.
			pushValue(l,self.StartPos);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_StartPos(System.IntPtr l) {
		try {
			LineRendererScript self=(LineRendererScript)checkSelf(l);
			UnityEngine.Vector3 v;
			// The Vector3 from slot 2 is read through the non-generic checkType overload and
			// replaces StartPos as a whole.
			checkType(l,2,out v);
			self.StartPos=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_direction(System.IntPtr l) {
		try {
			LineRendererScript self=(LineRendererScript)checkSelf(l);
			pushValue(l,true);
			// direction, like StartPos, is a Vector3 value, so each read hands Lua a separate
			// copy.
			pushValue(l,self.direction);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_direction(System.IntPtr l) {
		try {
			LineRendererScript self=(LineRendererScript)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.direction=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(System.IntPtr l) {
		// Clear and SetColor are added by delegate, so their Lua names follow the method names.
		// Each property pair is named explicitly and flagged true as an instance member.
		getTypeTable(l,"LineRendererScript");
		addMember(l,Clear);
		addMember(l,SetColor);
		addMember(l,"startObject",get_startObject,set_startObject,true);
		addMember(l,"headWidth",get_headWidth,set_headWidth,true);
		addMember(l,"headLength",get_headLength,set_headLength,true);
		addMember(l,"bodyWidth",get_bodyWidth,set_bodyWidth,true);
		addMember(l,"innerRange",get_innerRange,set_innerRange,true);
		addMember(l,"outerRange",get_outerRange,set_outerRange,true);
		addMember(l,"maxBodyWidth",get_maxBodyWidth,set_maxBodyWidth,true);
		addMember(l,"IsReady",get_IsReady,set_IsReady,true);
		addMember(l,"StartPos",get_StartPos,set_StartPos,true);
		addMember(l,"direction",get_direction,set_direction,true);
		// MonoBehaviour as the base type lets lookups that miss this table continue to the
		// inherited component bindings.
		createTypeMetatable(l,null, typeof(LineRendererScript),typeof(UnityEngine.MonoBehaviour));
	}
}
