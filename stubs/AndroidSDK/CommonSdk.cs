// Stand-in for the Android side of CommonSDK: Unity's Java UnityPlayer (currentActivity, UnitySendMessage)
// and the ad, billing, cloud-save and redeem SDK com.common.sdkinterface.CommonSdk. No ad is ever ready,
// billing answers unpaid, a redeem code is refused; asynchronous calls answer on the next frame through
// UnitySendMessage("CommonSDK_Unity", "SDKCallBack", json), as the device would.
using System;
using System.Text.Json;
using UnityEngine;

namespace com.unity3d.player
{
	public class UnityPlayer
	{
		public static object currentActivity = new UnityPlayer();

		/// <summary>Delivers the message to the named GameObject on the next frame.</summary>
		public static void UnitySendMessage(string gameObject, string methodName, string message)
		{
			Host.NextFrame(() => GameObject.Find(gameObject)?.SendMessage(methodName, message));
		}
	}
}

namespace com.common.sdkinterface
{
	public class CommonSdk
	{
		/// <summary>Settings of the stand-in: what the device and the app store would report.</summary>
		public static string Version = "1.0.0", DeviceId = "stand-in-device";
		/// <summary>Set when the game calls initSDK.</summary>
		public static bool Initialized;
		string savedData;

		static void Answer(string ev, int result, object data)
		{
			string json = JsonSerializer.Serialize(new { Event = ev, Result = result, Data = data ?? new object() });
			com.unity3d.player.UnityPlayer.UnitySendMessage("CommonSDK_Unity", "SDKCallBack", json);
		}

		public void initSDK(object activity) { Initialized = true; }
		public string getVersion(object activity) { return Version; }
		public string getDeviceId() { return DeviceId; }
		public void toastMsg(string msg) { Console.WriteLine("[toast] " + msg); }
		public bool checkVideo() { return false; }
		public bool checkInterstitial() { return false; }
		public bool isShowMoreApp() { return false; }
		public bool startMoreApp() { return false; }
		public bool isShowFreeReward() { return false; }
		public void pay(string pid, string extend) { Answer("pay", 0, new { pid, extend }); }
		public void showVideo(string adId) { Answer("showvideo", 0, new { adId }); }
		public void showInterstitial(string adId) { Answer("showInterstitial", 0, new { adId }); }
		public void showAdWall() { Answer("showAdWall", 0, null); }
		public void redeemCode(string code) { Answer("redeemCode", 0, new { code }); }
		public void exitGame() { Answer("exitgame", 1, null); }
		public void saveData2Server(string files) { savedData = files; Answer("saveData2Server", 1, null); }
		public void reloadDataFServer() { Answer("reloadDataFServer", 1, new { files = savedData }); }
		public void queryFreeReward() { Answer("queryFreeReward", 0, null); }
		public void doFreeRewardClick(string rewardAppid) { Answer("doFreeRewardClick", 0, new { rewardAppid }); }
		public void doFreeRewardGet(string rewardAppid) { Answer("doFreeRewardGet", 0, new { rewardAppid }); }
	}
}
