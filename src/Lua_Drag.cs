/// <summary>
/// Exposes the parent, id, scale, dragColor and icon fields of a Drag component to Lua through
/// SLua. Each getter reads the component from stack slot 1 and pushes a success flag followed by
/// the value. Each setter reads the new value from slot 2, assigns it, and pushes only the flag.
/// Any exception is caught and passed to error, so a bad argument surfaces as a Lua error instead
/// of escaping into native code. reg builds the Drag type table that lets scripts find these
/// members by name.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_Drag : SLua.LuaObject {
	
	/// <summary>
	/// The MonoPInvokeCallback attribute lets the native Lua runtime call this static method under
	/// AOT builds. Preserve keeps Unity's code stripping from removing it, because it is only
	/// reached through registration.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_parent(System.IntPtr l) {
		try {
			Drag self=(Drag)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.parent);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_parent(System.IntPtr l) {
		try {
			Drag self=(Drag)checkSelf(l);
			UnityEngine.Transform v;
			// Slot 2 holds the assigned value because slot 1 is the Drag instance; an argument of
			// the wrong type ends in the catch below and becomes a Lua error.
			checkType<UnityEngine.Transform>(l,2,out v);
			self.parent=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_id(System.IntPtr l) {
		try {
			Drag self=(Drag)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.id);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_id(System.IntPtr l) {
		try {
			Drag self=(Drag)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.id=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_scale(System.IntPtr l) {
		try {
			Drag self=(Drag)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.scale);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_scale(System.IntPtr l) {
		try {
			Drag self=(Drag)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.scale=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_dragColor(System.IntPtr l) {
		try {
			Drag self=(Drag)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.dragColor);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_dragColor(System.IntPtr l) {
		try {
			Drag self=(Drag)checkSelf(l);
			UnityEngine.Color v;
			checkValueType<UnityEngine.Color>(l,2,out v);
			self.dragColor=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_icon(System.IntPtr l) {
		try {
			Drag self=(Drag)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.icon);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_icon(System.IntPtr l) {
		try {
			Drag self=(Drag)checkSelf(l);
			UnityEngine.GameObject v;
			checkType<UnityEngine.GameObject>(l,2,out v);
			self.icon=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(System.IntPtr l) {
		getTypeTable(l,"Drag");
		// The final true registers each getter and setter pair as an instance property, so Lua
		// reads and writes it on a Drag object rather than on the type table.
		addMember(l,"parent",get_parent,set_parent,true);
		addMember(l,"id",get_id,set_id,true);
		addMember(l,"scale",get_scale,set_scale,true);
		addMember(l,"dragColor",get_dragColor,set_dragColor,true);
		addMember(l,"icon",get_icon,set_icon,true);
		// Passing MonoBehaviour as the base type lets lookups that miss this table continue to the
		// inherited component bindings.
		createTypeMetatable(l,null, typeof(Drag),typeof(UnityEngine.MonoBehaviour));
	}
}
