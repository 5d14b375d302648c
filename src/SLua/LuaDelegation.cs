/*
 * Bridges C# delegates to Lua functions: each static method is the body of one delegate type and
 * calls the wrapped LuaFunction on its own Lua state with the delegate's arguments. Every method
 * keeps the same stack discipline: push an error handler with pushTry, push the arguments in
 * order, run pcall with the argument count and the handler's index, read any result, then cut the
 * stack back. Methods returning void ignore whatever the Lua function returns.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;
using UnityEngine.Events;
using System.Collections.Generic;

namespace SLua
{
	public class LuaDelegation : LuaObject {
        static internal void Lua_CommonSDK_CallBack(LuaFunction ld, int a1,LitJson.JsonData a2) {
            IntPtr l = ld.L;
            // pushTry returns the stack index of the handler it pushed; if the stack held 3
            // values, error is 4, and that index goes to pcall and also locates results.
            int error = pushTry(l);
            LuaObject.pushValue(l,a1);
            LuaObject.pushValue(l,a2);
            ld.pcall(2, error);
            // Setting the top to error - 1 drops the handler, the arguments and any results, so in
            // the example above the stack returns to its 3 original values whatever the call left
            // behind.
            LuaDLL.lua_settop(l, error - 1);
        }
        static internal void Lua_SceneLoader_LoadSceneCallback(LuaFunction ld) {
            IntPtr l = ld.L;
            int error = pushTry(l);
            ld.pcall(0, error);
            LuaDLL.lua_settop(l, error - 1);
        }
        static internal void Lua_System_Action_1_int(LuaFunction ld, int a1) {
            IntPtr l = ld.L;
            int error = pushTry(l);
            LuaObject.pushValue(l,a1);
            ld.pcall(1, error);
            LuaDLL.lua_settop(l, error - 1);
        }
        static internal void Lua_System_Action_2_int_Dictionary_System_Int32_object_(LuaFunction ld, int a1,System.Collections.Generic.Dictionary<System.Int32,System.Object> a2) {
            IntPtr l = ld.L;
            int error = pushTry(l);
            LuaObject.pushValue(l,a1);
            LuaObject.pushValue(l,a2);
            ld.pcall(2, error);
            LuaDLL.lua_settop(l, error - 1);
        }
        static internal void Lua_System_Action_2_int_string(LuaFunction ld, int a1,string a2) {
            IntPtr l = ld.L;
            int error = pushTry(l);
            LuaObject.pushValue(l,a1);
            LuaObject.pushValue(l,a2);
            ld.pcall(2, error);
            LuaDLL.lua_settop(l, error - 1);
        }
        static internal int Lua_System_Comparison_1_int(LuaFunction ld, int a1,int a2) {
            IntPtr l = ld.L;
            int error = pushTry(l);
            LuaObject.pushValue(l,a1);
            LuaObject.pushValue(l,a2);
            ld.pcall(2, error);
            Int32 ret;
            // The first result sits just above the handler at error + 1 and must be read before
            // the settop below discards it; here it is converted to the int the comparison
            // returns.
            LuaObject.checkType(l,error+1,out ret);
            LuaDLL.lua_settop(l, error - 1);
            return ret;
        }
        static internal int Lua_System_Func_1_int(LuaFunction ld) {
            IntPtr l = ld.L;
            int error = pushTry(l);
            ld.pcall(0, error);
            Int32 ret;
            LuaObject.checkType(l,error+1,out ret);
            LuaDLL.lua_settop(l, error - 1);
            return ret;
        }
        static internal UnityEngine.Sprite Lua_System_Func_2_string_UnityEngine_Sprite(LuaFunction ld, string a1) {
            IntPtr l = ld.L;
            int error = pushTry(l);
            LuaObject.pushValue(l,a1);
            ld.pcall(1, error);
            UnityEngine.Sprite ret;
            // The result at error + 1 is read through the generic overload as a Sprite.
            LuaObject.checkType<UnityEngine.Sprite>(l,error+1,out ret);
            LuaDLL.lua_settop(l, error - 1);
            return ret;
        }
        static internal bool Lua_System_Predicate_1_int(LuaFunction ld, int a1) {
            IntPtr l = ld.L;
            int error = pushTry(l);
            LuaObject.pushValue(l,a1);
            ld.pcall(1, error);
            Boolean ret;
            // The predicate's answer is the Lua return converted to a Boolean.
            LuaObject.checkType(l,error+1,out ret);
            LuaDLL.lua_settop(l, error - 1);
            return ret;
        }
        static internal void Lua_UnityEngine_Application_AdvertisingIdentifierCallback(LuaFunction ld, string a1,bool a2,string a3) {
            IntPtr l = ld.L;
            int error = pushTry(l);
            LuaObject.pushValue(l,a1);
            LuaObject.pushValue(l,a2);
            LuaObject.pushValue(l,a3);
            ld.pcall(3, error);
            LuaDLL.lua_settop(l, error - 1);
        }
        static internal void Lua_UnityEngine_Camera_CameraCallback(LuaFunction ld, UnityEngine.Camera a1) {
            IntPtr l = ld.L;
            int error = pushTry(l);
            LuaObject.pushValue(l,a1);
            ld.pcall(1, error);
            LuaDLL.lua_settop(l, error - 1);
        }
        static internal void Lua_UnityEngine_Events_UnityAction(LuaFunction ld) {
            IntPtr l = ld.L;
            int error = pushTry(l);
            ld.pcall(0, error);
            LuaDLL.lua_settop(l, error - 1);
        }
        static internal char Lua_UnityEngine_UI_InputField_OnValidateInput(LuaFunction ld, string a1,int a2,char a3) {
            IntPtr l = ld.L;
            int error = pushTry(l);
            LuaObject.pushValue(l,a1);
            LuaObject.pushValue(l,a2);
            LuaObject.pushValue(l,a3);
            ld.pcall(3, error);
            System.Char ret;
            // The char read here is handed back to the input field as the validated character; the
            // arguments go in as text, position and typed character.
            LuaObject.checkType(l,error+1,out ret);
            LuaDLL.lua_settop(l, error - 1);
            return ret;
        }
	}
}
