/*
 * Gives SLua the registration entry points for the project's own wrapper classes: GetBindList
 * returns an array of reg delegates, each taking the Lua state pointer and installing one type
 * table.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;
using UnityEngine.Events;
namespace SLua
{
    [LuaBinder(3)]
	public class BindCustom
	{
		public static System.Action<System.IntPtr>[] GetBindList()
		{
			// A wrapper class is reachable from Lua only once its reg is listed here; besides game
			// components, the list carries wrappers for List of int, Dictionary of int to string,
			// and String.
			System.Action<System.IntPtr>[] list= {
			global::Lua_CommonSDK.reg,
            global::Lua_AutoFadeout.reg,
            global::Lua_CameraBlink.reg,
            global::Lua_DOTween.reg,
            global::Lua_Drag.reg,
            global::Lua_GameInfo.reg,
            global::Lua_GetLanguage.reg,
            global::Lua_HollowMask.reg,
            global::Lua_LineRendererScript.reg,
            global::Lua_LinkImageText.reg,
            global::Lua_LuaPlayMaker.reg,
            global::Lua_MyObscuredPrefs.reg,
            global::Lua_MyTalkingData.reg,
            global::Lua_NumberChange.reg,
            global::Lua_PayProxy.reg,
            global::Lua_ResourceLoader.reg,
            global::Lua_SceneLoader.reg,
            global::Lua_SoundClip.reg,
            global::Lua_Currency.reg,
            global::Lua_System_Collections_Generic_List_1_int.reg,
            global::Lua_System_Collections_Generic_Dictionary_2_int_string.reg,
            global::Lua_System_String.reg
			};
			return list;
		}
	} 
}
