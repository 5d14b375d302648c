/*
 * Exposes a CameraBlink component to Lua: reg builds the type table from one method and four
 * properties. Each wrapper takes the component from argument 1, converts arguments from index 2
 * on, and pushes true ahead of any result. Returning 2 hands Lua the true plus a value, and
 * returning 1 hands back only the true. Exceptions are passed to error, and its count is returned
 * instead.
 */
using UnityEngine;
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_CameraBlink : LuaObject {
    [Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CameraBlink");
		// Registered from the delegate alone, with no name string or getter and setter pair.
		addMember(l,SetTargetVignetting);
		// EventName has no setter and its last flag is false, unlike the properties below; its
		// getter never calls checkSelf, so it reads no component.
		addMember(l,"EventName",get_EventName,null,false);
		addMember(l,"TargetVignetting",get_TargetVignetting,set_TargetVignetting,true);
		addMember(l,"ChangeTime",get_ChangeTime,set_ChangeTime,true);
		addMember(l,"ChangeSpeed",get_ChangeSpeed,set_ChangeSpeed,true);
		// Null is passed in the constructor slot, and MonoBehaviour is given as the base type.
		createTypeMetatable(l,null, typeof(CameraBlink),typeof(UnityEngine.MonoBehaviour));
	}

    [Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SetTargetVignetting(IntPtr l) {
		try {
			CameraBlink self=(CameraBlink)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			var ret=self.SetTargetVignetting(a1);
		    pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
    [Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_EventName(IntPtr l) {
		try {
            pushValue(l,true);
			// Pushes a fixed string literal, the same for every CameraBlink instance.
			pushValue(l, "CAMERA.BLINK_OVER");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
    [Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_TargetVignetting(IntPtr l) {
		try {
			CameraBlink self=(CameraBlink)checkSelf(l);
            pushValue(l,true);
            pushValue(l, self.TargetVignetting);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
    [Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_TargetVignetting(IntPtr l) {
		try {
			CameraBlink self=(CameraBlink)checkSelf(l);
			// The float setters share one shape: component from index 1, new value from index 2,
			// then only the true is returned.
			System.Single v;
			checkType(l,2,out v);
			self.TargetVignetting=v;
            pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
    [Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_ChangeTime(IntPtr l) {
		try {
			CameraBlink self=(CameraBlink)checkSelf(l);
            pushValue(l,true);
            pushValue(l, self.ChangeTime);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
    [Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_ChangeTime(IntPtr l) {
		try {
			CameraBlink self=(CameraBlink)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.ChangeTime=v;
            pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
    [Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_ChangeSpeed(IntPtr l) {
		try {
			CameraBlink self=(CameraBlink)checkSelf(l);
            pushValue(l,true);
            pushValue(l, self.ChangeSpeed);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
    [Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_ChangeSpeed(IntPtr l) {
		try {
			CameraBlink self=(CameraBlink)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.ChangeSpeed=v;
            pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
}
