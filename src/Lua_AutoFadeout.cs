/*
 * Lets Lua read and write the integer fade_time of an AutoFadeout component: reg registers one
 * instance property, and each accessor takes the component from argument 1 and pushes true before
 * any result.
 */
using UnityEngine;
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_AutoFadeout : LuaObject {
    [Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"AutoFadeout");
		addMember(l,"fade_time",get_fade_time,set_fade_time,true);
		createTypeMetatable(l,null, typeof(AutoFadeout),typeof(UnityEngine.MonoBehaviour));
	}

    [Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_fade_time(IntPtr l) {
		try {
			AutoFadeout self=(AutoFadeout)checkSelf(l);
            pushValue(l,true);
            pushValue(l, self.fade_time);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
    [Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_fade_time(IntPtr l) {
		try {
			AutoFadeout self=(AutoFadeout)checkSelf(l);
			int v;
			// Argument 1 is the component itself, so the value to assign is read from index 2.
			checkType(l,2,out v);
			self.fade_time=v;
            pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
}
