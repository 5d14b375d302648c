/*
 * Exposes the Unity component CommonSDK to Lua scripts through SLua, so Lua can call its methods,
 * read its static constants and its Instance, and assign its callback fields. reg builds the Lua
 * type table by adding each wrapper, then attaches a metatable whose parent is MonoBehaviour. Each
 * wrapper takes the Lua state pointer, reads self from stack slot 1 and any arguments from slot 2
 * onward, and calls the matching CommonSDK member. It pushes true as a success marker followed by
 * any result, and returns the count of pushed values. Any exception is turned into a Lua error by
 * error(l,e) instead of escaping into native code.
 */
using System;
using SLua;
using UnityEngine.Scripting;


/// <summary>
/// Preserve keeps this class and its members from being removed by Unity's code stripping; the
/// wrappers are reached only through the function pointers registered in reg.
/// </summary>
[Preserve]
public class Lua_CommonSDK : LuaObject {
	 public Lua_CommonSDK() {
	}
	/// <summary>
	/// MonoPInvokeCallback marks the static method as callable from the native Lua runtime, which
	/// AOT platforms need for these callbacks. The method returns 2 because it pushes the success
	/// marker and then the result of CommonSDK.checkVideo.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int checkVideo(IntPtr l) {
	try {
		// checkSelf reads the CommonSDK instance from slot 1, so Lua must call this with method
		// syntax (sdk:checkVideo()); calling it without an instance fails and ends in the catch
		// block.
		CommonSDK self=(CommonSDK)checkSelf(l);
		var ret=self.checkVideo();
		pushValue(l,true);
		pushValue(l,ret);
		return 2;
		}
		catch(Exception e) {
		// error(l,e) reports the exception back to Lua, and its return value becomes this method's
		// result count.
		return error(l,e);
		}
	}
	/// <summary>
	/// Takes a string in slot 2 and a Lua function in slot 3, passed to showVideo as a LuaFunction
	/// object rather than converted to a C# delegate. It returns 1 because only the success marker
	/// is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int showVideo(IntPtr l) {
	try {
		CommonSDK self=(CommonSDK)checkSelf(l);
		System.String a1;
		checkType(l,2,out a1);
		LuaFunction a2;
		checkType(l,3,out a2);
		self.showVideo(a1,a2);
		pushValue(l,true);
		return 1;
		}
		catch(Exception e) {
		return error(l,e);
		}
	}
	/// <summary>
	/// Same shape as checkVideo: self in slot 1, no arguments, and two values returned (marker plus
	/// result).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int checkInter(IntPtr l) {
	try {
		CommonSDK self=(CommonSDK)checkSelf(l);
		var ret=self.checkInter();
		pushValue(l,true);
		pushValue(l,ret);
		return 2;
		}
		catch(Exception e) {
		return error(l,e);
		}
	}
	/// <summary>
	/// Same argument layout as showVideo: a string in slot 2, then a Lua function in slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int showInter(IntPtr l) {
	try {
		CommonSDK self=(CommonSDK)checkSelf(l);
		System.String a1;
		checkType(l,2,out a1);
		LuaFunction a2;
		checkType(l,3,out a2);
		self.showInter(a1,a2);
		pushValue(l,true);
		return 1;
		}
		catch(Exception e) {
		return error(l,e);
		}
	}
	/// <summary>
	/// The only argument is a Lua function in slot 2; nothing beyond the success marker is
	/// returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int showAdWall(IntPtr l) {
	try {
		CommonSDK self=(CommonSDK)checkSelf(l);
		LuaFunction a1;
		checkType(l,2,out a1);
		self.showAdWall(a1);
		pushValue(l,true);
		return 1;
		}
		catch(Exception e) {
		return error(l,e);
		}
	}
	/// <summary>
	/// The attributes appear in the opposite order from the other wrappers; their order has no
	/// effect.
	/// </summary>
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int toastMsg(IntPtr l) {
	try {
		CommonSDK self=(CommonSDK)checkSelf(l);
		System.String a1;
		checkType(l,2,out a1);
		self.toastMsg(a1);
		pushValue(l,true);
		return 1;
		}
		catch(Exception e) {
		return error(l,e);
		}
	}
	/// <summary>
	/// Returns 2 values: the marker and whatever getDeviceId returns, converted by pushValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int getDeviceId(IntPtr l) {
	try {
		CommonSDK self=(CommonSDK)checkSelf(l);
		var ret=self.getDeviceId();
		pushValue(l,true);
		pushValue(l,ret);
		return 2;
		}
		catch(Exception e) {
		return error(l,e);
		}
	}
	/// <summary>
	/// Unlike the LuaFunction wrappers, this one converts slot 2 into a CommonSDK.CallBack delegate
	/// with checkDelegate. The operation code it returns is ignored, so the delegate is always
	/// passed on as is.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int exitGame(IntPtr l) {
	try {
		CommonSDK self=(CommonSDK)checkSelf(l);
		CommonSDK.CallBack a1;
		checkDelegate(l,2,out a1);
		self.exitGame(a1);
		pushValue(l,true);
		return 1;
		}
		catch(Exception e) {
		return error(l,e);
		}
	}
	/// <summary>
	/// A string in slot 2 and a Lua function in slot 3, in the same layout as showVideo.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int saveData(IntPtr l) {
	try {
		CommonSDK self=(CommonSDK)checkSelf(l);
		System.String a1;
		checkType(l,2,out a1);
		LuaFunction a2;
		checkType(l,3,out a2);
		self.saveData(a1,a2);
		pushValue(l,true);
		return 1;
		}
		catch(Exception e) {
		return error(l,e);
		}
	}
	/// <summary>
	/// Only a Lua function in slot 2 is read; the result is the success marker alone.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int reloadData(IntPtr l) {
	try {
		CommonSDK self=(CommonSDK)checkSelf(l);
		LuaFunction a1;
		checkType(l,2,out a1);
		self.reloadData(a1);
		pushValue(l,true);
		return 1;
		}
		catch(Exception e) {
		return error(l,e);
		}
	}
	/// <summary>
	/// No arguments beyond self; returns the marker plus the value of isShowMoreApp.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int isShowMoreApp(IntPtr l) {
	try {
		CommonSDK self=(CommonSDK)checkSelf(l);
		var ret=self.isShowMoreApp();
		pushValue(l,true);
		pushValue(l,ret);
		return 2;
		}
		catch(Exception e) {
		return error(l,e);
		}
	}
	/// <summary>
	/// startMoreApp's return value is pushed to Lua, so this returns 2 values even though the call
	/// also performs an action.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int startMoreApp(IntPtr l) {
	try {
		CommonSDK self=(CommonSDK)checkSelf(l);
		var ret=self.startMoreApp();
		pushValue(l,true);
		pushValue(l,ret);
		return 2;
		}
		catch(Exception e) {
		return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int isShowFreeReward(IntPtr l) {
	try {
		CommonSDK self=(CommonSDK)checkSelf(l);
		var ret=self.isShowFreeReward();
		pushValue(l,true);
		pushValue(l,ret);
		return 2;
		}
		catch(Exception e) {
		return error(l,e);
		}
	}
	/// <summary>
	/// Calls openFacebook with no arguments and returns only the success marker.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int openFacebook(IntPtr l) {
	try {
		CommonSDK self=(CommonSDK)checkSelf(l);
		self.openFacebook();
		pushValue(l,true);
		return 1;
		}
		catch(Exception e) {
		return error(l,e);
		}
	}
	/// <summary>
	/// Static getter: there is no checkSelf, so Lua can read CommonSDK.CB_EVENT_PAY from the type
	/// table without an instance. It returns the marker plus the constant's value. The other
	/// CB_EVENT_* getters below follow the same pattern.
	/// </summary>
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CB_EVENT_PAY(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,CommonSDK.CB_EVENT_PAY);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CB_EVENT_SHOW_VIDEO(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,CommonSDK.CB_EVENT_SHOW_VIDEO);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CB_EVENT_SHOW_INTER(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,CommonSDK.CB_EVENT_SHOW_INTER);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CB_EVENT_REWARD_QUERY(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,CommonSDK.CB_EVENT_REWARD_QUERY);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CB_EVENT_REWARD_CLICK(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,CommonSDK.CB_EVENT_REWARD_CLICK);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CB_EVENT_REWARD_GET(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,CommonSDK.CB_EVENT_REWARD_GET);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CB_EVENT_SHOW_ADWALL(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,CommonSDK.CB_EVENT_SHOW_ADWALL);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CB_EVENT_REDEEM_CODE(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,CommonSDK.CB_EVENT_REDEEM_CODE);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CB_EVENT_SAVE_DATA(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,CommonSDK.CB_EVENT_SAVE_DATA);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CB_EVENT_RELOAD_DATA(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,CommonSDK.CB_EVENT_RELOAD_DATA);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CB_EVENT_EXITGAME(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,CommonSDK.CB_EVENT_EXITGAME);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Pushes the static FACEBOOK_URL value in the same way as the event constants.
	/// </summary>
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_FACEBOOK_URL(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,CommonSDK.FACEBOOK_URL);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Setter for the payCB delegate field; Lua's value arrives in slot 2 and the instance in slot
	/// 1.
	/// </summary>
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_payCB(IntPtr l) {
		try {
			CommonSDK self=(CommonSDK)checkSelf(l);
			CommonSDK.CallBack v;
			// checkDelegate fills v with a CallBack and returns an operation code. The branches
			// below treat 0 as replace, 1 as add (+=) and 2 as remove (-=). For example, with code
			// 1 and an existing handler, both handlers stay attached to payCB.
			int op=checkDelegate(l,2,out v);
			if(op==0) self.payCB=v;
			else if(op==1) self.payCB+=v;
			else if(op==2) self.payCB-=v;
			// The marker is pushed even when op matches none of the branches, in which case the
			// field is left unchanged.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same op handling as set_payCB, applied to showVideoCB.
	/// </summary>
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_showVideoCB(IntPtr l) {
		try {
			CommonSDK self=(CommonSDK)checkSelf(l);
			CommonSDK.CallBack v;
			int op=checkDelegate(l,2,out v);
			if(op==0) self.showVideoCB=v;
			else if(op==1) self.showVideoCB+=v;
			else if(op==2) self.showVideoCB-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_showInterCB(IntPtr l) {
		try {
			CommonSDK self=(CommonSDK)checkSelf(l);
			CommonSDK.CallBack v;
			int op=checkDelegate(l,2,out v);
			if(op==0) self.showInterCB=v;
			else if(op==1) self.showInterCB+=v;
			else if(op==2) self.showInterCB-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_queryRewardCB(IntPtr l) {
		try {
			CommonSDK self=(CommonSDK)checkSelf(l);
			CommonSDK.CallBack v;
			int op=checkDelegate(l,2,out v);
			if(op==0) self.queryRewardCB=v;
			else if(op==1) self.queryRewardCB+=v;
			else if(op==2) self.queryRewardCB-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_clickRewardCB(IntPtr l) {
		try {
			CommonSDK self=(CommonSDK)checkSelf(l);
			CommonSDK.CallBack v;
			int op=checkDelegate(l,2,out v);
			if(op==0) self.clickRewardCB=v;
			else if(op==1) self.clickRewardCB+=v;
			else if(op==2) self.clickRewardCB-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_getRewardCB(IntPtr l) {
		try {
			CommonSDK self=(CommonSDK)checkSelf(l);
			CommonSDK.CallBack v;
			int op=checkDelegate(l,2,out v);
			if(op==0) self.getRewardCB=v;
			else if(op==1) self.getRewardCB+=v;
			else if(op==2) self.getRewardCB-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_showAdWallCB(IntPtr l) {
		try {
			CommonSDK self=(CommonSDK)checkSelf(l);
			CommonSDK.CallBack v;
			int op=checkDelegate(l,2,out v);
			if(op==0) self.showAdWallCB=v;
			else if(op==1) self.showAdWallCB+=v;
			else if(op==2) self.showAdWallCB-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_redeemCodeCB(IntPtr l) {
		try {
			CommonSDK self=(CommonSDK)checkSelf(l);
			CommonSDK.CallBack v;
			int op=checkDelegate(l,2,out v);
			if(op==0) self.redeemCodeCB=v;
			else if(op==1) self.redeemCodeCB+=v;
			else if(op==2) self.redeemCodeCB-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_saveDataCB(IntPtr l) {
		try {
			CommonSDK self=(CommonSDK)checkSelf(l);
			CommonSDK.CallBack v;
			int op=checkDelegate(l,2,out v);
			if(op==0) self.saveDataCB=v;
			else if(op==1) self.saveDataCB+=v;
			else if(op==2) self.saveDataCB-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_reloadDataCB(IntPtr l) {
		try {
			CommonSDK self=(CommonSDK)checkSelf(l);
			CommonSDK.CallBack v;
			int op=checkDelegate(l,2,out v);
			if(op==0) self.reloadDataCB=v;
			else if(op==1) self.reloadDataCB+=v;
			else if(op==2) self.reloadDataCB-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_exitGameCB(IntPtr l) {
		try {
			CommonSDK self=(CommonSDK)checkSelf(l);
			CommonSDK.CallBack v;
			int op=checkDelegate(l,2,out v);
			if(op==0) self.exitGameCB=v;
			else if(op==1) self.exitGameCB+=v;
			else if(op==2) self.exitGameCB-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Pushes the static Instance, giving Lua its entry point for the instance wrappers above.
	/// </summary>
	[Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Instance(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,CommonSDK.Instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Must run with a valid Lua state before any Lua code uses CommonSDK; the order of steps
	/// matters because each addMember writes into the table opened by getTypeTable.
	/// </summary>
	[Preserve]
	static public void reg(IntPtr l) {
		// Opens the Lua table named "CommonSDK" that the addMember calls below fill.
		getTypeTable(l,"CommonSDK");
		// Registering a method wrapper this way exposes it under that method's own name.
		addMember(l,checkVideo);
		addMember(l,showVideo);
		addMember(l,checkInter);
		addMember(l,showInter);
		addMember(l,showAdWall);
		addMember(l,toastMsg);
		addMember(l,getDeviceId);
		addMember(l,exitGame);
		addMember(l,saveData);
		addMember(l,reloadData);
		addMember(l,isShowMoreApp);
		addMember(l,startMoreApp);
		addMember(l,isShowFreeReward);
		addMember(l,openFacebook);
		// In these calls the arguments are name, getter, setter, and whether the member belongs to
		// an instance. false means static, and the null setter leaves these members read-only from
		// Lua.
		addMember(l,"CB_EVENT_PAY",get_CB_EVENT_PAY,null,false);
		addMember(l,"CB_EVENT_SHOW_VIDEO",get_CB_EVENT_SHOW_VIDEO,null,false);
		addMember(l,"CB_EVENT_SHOW_INTER",get_CB_EVENT_SHOW_INTER,null,false);
		addMember(l,"CB_EVENT_REWARD_QUERY",get_CB_EVENT_REWARD_QUERY,null,false);
		addMember(l,"CB_EVENT_REWARD_CLICK",get_CB_EVENT_REWARD_CLICK,null,false);
		addMember(l,"CB_EVENT_REWARD_GET",get_CB_EVENT_REWARD_GET,null,false);
		addMember(l,"CB_EVENT_SHOW_ADWALL",get_CB_EVENT_SHOW_ADWALL,null,false);
		addMember(l,"CB_EVENT_REDEEM_CODE",get_CB_EVENT_REDEEM_CODE,null,false);
		addMember(l,"CB_EVENT_SAVE_DATA",get_CB_EVENT_SAVE_DATA,null,false);
		addMember(l,"CB_EVENT_RELOAD_DATA",get_CB_EVENT_RELOAD_DATA,null,false);
		addMember(l,"CB_EVENT_EXITGAME",get_CB_EVENT_EXITGAME,null,false);
		addMember(l,"FACEBOOK_URL",get_FACEBOOK_URL,null,false);
		// The callback fields have a setter but a null getter, so Lua can assign or combine
		// handlers but cannot read them back; true registers them as instance members.
		addMember(l,"payCB",null,set_payCB,true);
		addMember(l,"showVideoCB",null,set_showVideoCB,true);
		addMember(l,"showInterCB",null,set_showInterCB,true);
		addMember(l,"queryRewardCB",null,set_queryRewardCB,true);
		addMember(l,"clickRewardCB",null,set_clickRewardCB,true);
		addMember(l,"getRewardCB",null,set_getRewardCB,true);
		addMember(l,"showAdWallCB",null,set_showAdWallCB,true);
		addMember(l,"redeemCodeCB",null,set_redeemCodeCB,true);
		addMember(l,"saveDataCB",null,set_saveDataCB,true);
		addMember(l,"reloadDataCB",null,set_reloadDataCB,true);
		addMember(l,"exitGameCB",null,set_exitGameCB,true);
		// Instance is registered as a static, read-only member, like the constants.
		addMember(l,"Instance",get_Instance,null,false);
		// Closes the registration by building the metatable for CommonSDK with MonoBehaviour as
		// its parent type, so Lua lookups that miss here fall through to MonoBehaviour's members.
		createTypeMetatable(l,null, typeof(CommonSDK),typeof(UnityEngine.MonoBehaviour));
	}
}
