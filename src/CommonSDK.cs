/*
 * Connects game code and Lua to a native Android SDK object through AndroidJavaObject calls. Each
 * asynchronous request stores its callback in a property, then invokes a Java method. The native
 * side answers by passing a JSON string to SDKCallBack, which reads Event, Result and Data and
 * hands Result and Data to the callback stored for that event. The Lua-facing overloads start the
 * IEnumerator requests as coroutines with a CallBack lambda that turns Result into a success flag
 * and picks fields out of Data. Instance finds or creates the host object named CommonSDK_Unity
 * and sends initSDK before the first request.
 */
using UnityEngine;
using System.Collections;
using SLua;
using LitJson;
using System;

/// <summary>
/// 此脚本负责调用SDK借口的回调，需要挂在场景中
/// 如：结束游戏按钮的点击事件中，调用CommonSDK.Instance.exitGame
/// </summary>
[CustomLuaClass]
public class CommonSDK : MonoBehaviour
{
	/// <summary>
	/// nResult carries the integer Result from the native JSON, and jsonCustomData carries its Data
	/// member as a LitJson tree.
	/// </summary>
	public delegate void CallBack(int nResult, JsonData jsonCustomData);
	
	/// <summary>
	/// These values match the "Result" integer sent by the native side. The Lua overloads compare
	/// against SUCCESS.
	/// </summary>
	public enum RESULT
	{
		FAILED = 0,
		SUCCESS = 1
	}

	/// <summary>
	/// Except for showvideo and exitgame, each name is also the Java method called to start that
	/// request. All of them are matched against the Event field in SDKCallBack.
	/// </summary>
	public const string CB_EVENT_PAY = "pay";
	public const string CB_EVENT_SHOW_VIDEO = "showvideo";
	public const string CB_EVENT_SHOW_INTER = "showInterstitial";
	public const string CB_EVENT_REWARD_QUERY = "queryFreeReward";
	public const string CB_EVENT_REWARD_CLICK = "doFreeRewardClick";
	public const string CB_EVENT_REWARD_GET = "doFreeRewardGet";
	public const string CB_EVENT_SHOW_ADWALL = "showAdWall";
	public const string CB_EVENT_REDEEM_CODE = "redeemCode";
	public const string CB_EVENT_SAVE_DATA = "saveData2Server";
	public const string CB_EVENT_RELOAD_DATA = "reloadDataFServer";
	public const string CB_EVENT_EXITGAME = "exitgame";

	public const string FACEBOOK_URL = "https://www.facebook.com/Example-Game-Page/?ref=bookmarks";

	private static CommonSDK _instance;
	private static System.Collections.Generic.Dictionary<string, int> ed;

	[System.Runtime.InteropServices.DllImport("__Internal")]
	private static extern void _toPay(string pid, string extend);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	private static extern bool _checkVideo();
	[System.Runtime.InteropServices.DllImport("__Internal")]
	private static extern void _showVideo(string adId);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	private static extern bool _checkInterstitial();
	[System.Runtime.InteropServices.DllImport("__Internal")]
	private static extern void _showInterstitial(string adId);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	private static extern string _getDeviceId();
	[System.Runtime.InteropServices.DllImport("__Internal")]
	private static extern string _getVersion();

	private static string UNITY_CLASS = "com.unity3d.player.UnityPlayer";
	/// <summary>
	/// These statics are built when the class is first used. activity is the current Android
	/// activity, handed to initSDK and getVersion, and sdkObj is the Java object that every request
	/// method calls into.
	/// </summary>
	private static AndroidJavaClass unityClass = new AndroidJavaClass(UNITY_CLASS);
	private static AndroidJavaObject activity = unityClass.GetStatic<AndroidJavaObject>("currentActivity");
	private static string JAVA_CLASS_ANDROID = "com.common.sdkinterface.CommonSdk";
	private static AndroidJavaObject sdkObj = new AndroidJavaObject(JAVA_CLASS_ANDROID);

	/// <summary>
	/// InitCallback looks up a GameObject with this name before creating one, so a scene object
	/// with this name and a CommonSDK component is reused.
	/// </summary>
	private static readonly string CB_OBJ = "CommonSDK_Unity";

	/// <summary>
	/// Each property keeps only the latest callback for its event. A second request of the same
	/// kind made before the first answers replaces the callback, so the first caller is never told.
	/// Callbacks are not cleared after they run.
	/// </summary>
	public CallBack payCB {get;set;}
	public CallBack showVideoCB {get;set;}
	public CallBack showInterCB {get;set;}
	public CallBack queryRewardCB {get;set;}
	public CallBack clickRewardCB {get;set;}
	public CallBack getRewardCB {get;set;}
	public CallBack showAdWallCB {get;set;}
	public CallBack redeemCodeCB {get;set;}
	public CallBack saveDataCB {get;set;}
	public CallBack reloadDataCB {get;set;}
	public CallBack exitGameCB {get;set;}

	/// <summary>
	/// Serialises the check-then-create in InitCallback so that two concurrent first calls make
	/// only one host object.
	/// </summary>
	private static object _lock = new object();

	[DoNotToLua]
	void Start()
	{
		// A component already placed in the scene registers itself here, so InitCallback does not
		// create a second host object; it sends initSDK unless Instance already has.
		if (_instance == null) sdkObj.Call("initSDK", activity);
		_instance = this;
		DontDestroyOnLoad(gameObject);
	}

	[DoNotToLua]
	void Update()
	{
	}

	/// <summary>
	/// Reuses the named object's component when one exists. Otherwise it creates the object, keeps
	/// it across scene loads and adds the component; that component's Start then sees _instance
	/// already set and skips initSDK.
	/// </summary>
	static void InitCallback()
	{
		lock(_lock)
		{
			if (_instance == null)
			{
				GameObject callbackObject = GameObject.Find(CB_OBJ);
				if (null == callbackObject)
				{
					callbackObject = new GameObject(CB_OBJ);
					DontDestroyOnLoad(callbackObject);
					_instance = callbackObject.AddComponent<CommonSDK>();
				}
				else
				{
					_instance = callbackObject.GetComponent<CommonSDK>();
				}
			}
		}
	}

	public static CommonSDK Instance
	{
		get{
			if (_instance == null)
			{
				InitCallback();
				// initSDK runs here only on an access that finds no instance; later accesses
				// return the cached component.
				sdkObj.Call("initSDK", activity);
			}
			return _instance;
		}
	}

	/// <summary>
	/// Queries the players. 暂不实现
	/// </summary>
	[DoNotToLua]
	public void Query(CallBack cb)
	{
	}

	/// <summary>
	/// Consumes currency. 暂不实现
	/// </summary>
	[DoNotToLua]
	public void Consume(int consumeNum, string reason, CallBack cb)
	{
	}

	/// <summary>
	/// Gives present. 暂不实现
	/// </summary>
	/// <param name="cb">Cb.</param>
	[DoNotToLua]
	public void Give(int presentNum, string reason, CallBack cb)
	{
	}

	/// <summary>
	/// Queries the currency.
	/// </summary>
	[DoNotToLua]
	public void QueryCurrency(CallBack cb)
	{
	}

	/// <summary>
	/// 支付 [IAP支付或网页支付，由SDK控制]
	/// </summary>
	/// <param name="pid">商品Id</param>
	/// <param name="extend">商品透传信息</param>
	/// <param name="cb">回调函数</param>
	[DoNotToLua]
	public IEnumerator Purchase(string pid, string extend, CallBack cb)
	{
		// Nothing in this body runs until the caller starts it with StartCoroutine. The callback
		// is stored on the first step, and the Java call is made one frame later, after the yield.
		payCB = cb;
		yield return null;
		sdkObj.Call(CB_EVENT_PAY, pid, extend);
	}

	/// <summary>
	/// 检查视频是否准备好
	/// </summary>
	/// <returns><c>true</c>, if video was checked, <c>false</c> otherwise.</returns>
	public bool checkVideo()
	{
		// Asks the native side synchronously whether a video is ready; no callback is involved.
		return sdkObj.Call<bool>("checkVideo");
	}

	/// <summary>
	/// 播放视频 [部分地区会显示为插屏]
	/// </summary>
	[DoNotToLua]
	public IEnumerator showVideo(string adId, CallBack cb)
	{
		showVideoCB = cb;
		yield return null;
		sdkObj.Call("showVideo", adId);
	}

	/// <summary>
	/// Lua-facing overload. Result SUCCESS becomes true, anything else false. The Lua callback gets an
	/// empty adId on failure or when Data has no readable "adId".
	/// </summary>
	public void showVideo(string adId, LuaFunction cb)
    {
        StartCoroutine(showVideo(adId, (nResult, jsonCustomData) => {
			bool result = (nResult == (int)RESULT.SUCCESS);
			string adid = string.Empty;
			if(result) {
			    try {
			        // The lookup or cast throws when Data lacks a string adId. The catch logs it,
			        // so the Lua callback still runs with an empty id.
			        adid = (string)jsonCustomData["adId"];
			    } catch(System.Exception e) {
			        Debug.Log("showVideo cb data failed " + e.ToString());
			    }
			}
			// E.g. Result 1 with Data {"adId":"a1"} calls Lua with (true, "a1"), and Result 0
			// calls it with (false, "").
			cb.call(result, adid);
		}));
    }

	/// <summary>
	/// 检查插屏是否准备好
	/// </summary>
	/// <returns><c>true</c>, if inter was checked, <c>false</c> otherwise.</returns>
	public bool checkInter()
	{
		return sdkObj.Call<bool>("checkInterstitial");
	}

	/// <summary>
	/// 播放插屏视频
	/// </summary>
	[DoNotToLua]
	public IEnumerator showInter(string adId, CallBack cb)
	{
		showInterCB = cb;
		yield return null;
		sdkObj.Call(CB_EVENT_SHOW_INTER, adId);
	}

	public void showInter(string adId, LuaFunction cb)
    {
        // Lua-facing overload. Lua receives the success flag and the "adId" from Data, empty when Data has none.
        StartCoroutine(showInter(adId, (nResult, jsonCustomData) => {
			bool result = (nResult == (int)RESULT.SUCCESS);
			// Unlike showVideo, adId is read whatever the result is, and ContainsKey takes the
			// place of the try/catch for the missing-key case.
			cb.call(result, jsonCustomData.ContainsKey("adId") ? (string)jsonCustomData["adId"] : string.Empty);
		}));
    }

	/// <summary>
	/// 广告墙接口
	/// </summary>
	[DoNotToLua]
	public IEnumerator showAdWall(CallBack cb)
	{
		showAdWallCB = cb;
		yield return null;
		sdkObj.Call(CB_EVENT_SHOW_ADWALL);
	}

	public void showAdWall(LuaFunction cb)
	{
		StartCoroutine(showAdWall((nResult, jsonCustomData) => {
			bool result = (nResult == (int)RESULT.SUCCESS);
			string type = string.Empty;
			int num = 0;
			if(result) {
			    try {
			        type = (string)jsonCustomData["type"];
			        // If type parses but num does not, type is kept and num stays 0. E.g. Result 1
			        // with Data {"type":"t","num":5} gives Lua (true, "t", 5), and failure gives
			        // (false, "", 0).
			        num = (int)jsonCustomData["num"];
			    } catch(System.Exception e) {
			        Debug.Log("showAdWall cb data failed " + e.ToString());
			    }
			}
			cb.call(result, type, num);
		}));
	}

	public void toastMsg(string msg)
	{
		// Forwards msg to the native toastMsg method; no reply comes back.
		sdkObj.Call("toastMsg", msg);
	}

	/// <summary>
	/// Gets the device ID.
	/// </summary>
	/// <returns>The device ID.</returns>
	public string getDeviceId()
	{
		// Returns, synchronously, the string that the Java getDeviceId method gives.
		return sdkObj.Call<string>("getDeviceId");
	}

	[DoNotToLua]
	public string getVersion()
	{
		string versionStr = "1.0.0";
		// The Java getVersion method receives the activity, and its result is returned as is.
		versionStr = sdkObj.Call<string>("getVersion", activity);
		return versionStr;
	}

	public void exitGame(CallBack cb)
	{
		// Unlike the IEnumerator requests, this stores the callback and calls the Java side in the
		// same frame. The reply arrives as the exitgame event.
		exitGameCB = cb;
		sdkObj.Call("exitGame");
	}

	[DoNotToLua]
	public void redeemCode(string code, CallBack cb)
	{
		// Stores the callback and calls the Java method at once; the reply arrives as the
		// redeemCode event.
		redeemCodeCB = cb;
		sdkObj.Call(CB_EVENT_REDEEM_CODE, code);
	}

	/// <summary>
	/// 保存数据
	/// </summary>
	[DoNotToLua]
	public IEnumerator saveData(string files, CallBack cb)
	{
		saveDataCB = cb;
		yield return null;
		// files goes to the Java side as one string, and the reply arrives as the saveData2Server
		// event.
		sdkObj.Call(CB_EVENT_SAVE_DATA, files);
	}

	public void saveData(string files, LuaFunction cb)
	{
		StartCoroutine(saveData(files, (nResult, jsonCustomData) => {
			bool result = (nResult == (int)RESULT.SUCCESS);
			// Only the success flag reaches Lua; Data is ignored.
			cb.call(result);
		}));
	}

	/// <summary>
	/// 读取数据
	/// </summary>
	[DoNotToLua]
	public IEnumerator reloadData(CallBack cb)
	{
		reloadDataCB = cb;
		yield return null;
		sdkObj.Call(CB_EVENT_RELOAD_DATA);
	}

	public void reloadData(LuaFunction cb)
	{
		StartCoroutine(reloadData((nResult, jsonCustomData) => {
			bool result = (nResult == (int)RESULT.SUCCESS);
			// Only the success flag reaches Lua; Data is not forwarded.
			cb.call(result);
		}));
	}

	/// <summary>
	/// 是否显示游戏中心
	/// </summary>
	/// <returns><c>true</c>, if show more app was ised, <c>false</c> otherwise.</returns>
	public bool isShowMoreApp()
	{
		// A synchronous query answered by the native side, with no callback.
		return sdkObj.Call<bool>("isShowMoreApp");
	}

	/// <summary>
	/// 开始跳转到游戏中心
	/// </summary>
	/// <returns><c>true</c>, if more apprated, <c>false</c> otherwise.</returns>
	public bool startMoreApp()
	{
		return sdkObj.Call<bool>("startMoreApp");
	}

	public bool isShowFreeReward()
	{
		return sdkObj.Call<bool>("isShowFreeReward");
	}

	[DoNotToLua]
	public void queryFreeReward(CallBack cb)
	{
		// Each of the three free-reward requests stores its callback and calls the Java side at
		// once, without a coroutine.
		queryRewardCB = cb;
		sdkObj.Call(CB_EVENT_REWARD_QUERY);
	}

	[DoNotToLua]
	public void doFreeRewardClick(string rewardAppid, CallBack cb)
	{
		clickRewardCB = cb;
		sdkObj.Call(CB_EVENT_REWARD_CLICK, rewardAppid);
	}

	[DoNotToLua]
	public void doFreeRewardGet(string rewardAppid, CallBack cb)
	{
		getRewardCB = cb;
		sdkObj.Call(CB_EVENT_REWARD_GET, rewardAppid);
	}

	[DoNotToLua]
	public void SDKCallBack(string param)
	{
		Debug.Log("SDKCallBack cb:->" + param);
		// Expects a JSON object with a string Event, an integer Result and a Data member. When
		// these are missing or of the wrong type, the read throws out of this method before any
		// callback runs. E.g. {"Event":"pay","Result":1,"Data":{}} calls payCB(1, Data).
		JsonData res = JsonMapper.ToObject(param);
		string eventVal = ((string)res["Event"]);
		int nResult = ((int)res["Result"]);
		JsonData jsonCustomData = res["Data"];
		// Events not listed here are dropped without notice, and so are events whose callback
		// property is null.
		switch(eventVal)
		{
			case CB_EVENT_PAY:
			{
				if (payCB != null)
				{
					payCB(nResult, jsonCustomData);
				}
				break;
			}
			case CB_EVENT_SHOW_VIDEO:
			{
				if (showVideoCB != null)
				{
					showVideoCB(nResult, jsonCustomData);
				}
				break;
			}
			case CB_EVENT_SHOW_INTER:
			{
				if (showInterCB != null)
				{
					showInterCB(nResult, jsonCustomData);
				}
				break;
			}
			case CB_EVENT_REWARD_QUERY:
			{
				if (queryRewardCB != null)
				{
					queryRewardCB(nResult, jsonCustomData);
				}
				break;
			}
			case CB_EVENT_REWARD_CLICK:
			{
				if (clickRewardCB != null)
				{
					clickRewardCB(nResult, jsonCustomData);
				}
				break;
			}
			case CB_EVENT_REWARD_GET:
			{
				if (getRewardCB != null)
				{
					getRewardCB(nResult, jsonCustomData);
				}
				break;
			}
			case CB_EVENT_SHOW_ADWALL:
			{
				if (showAdWallCB != null)
				{
					showAdWallCB(nResult, jsonCustomData);
				}
				break;
			}
			case CB_EVENT_REDEEM_CODE:
			{
				if (redeemCodeCB != null)
				{
					redeemCodeCB(nResult, jsonCustomData);
				}
				break;
			}
			case CB_EVENT_SAVE_DATA:
			{
				if (saveDataCB != null)
				{
					saveDataCB(nResult, jsonCustomData);
				}
				break;
			}
			case CB_EVENT_RELOAD_DATA:
			{
				if (reloadDataCB != null)
				{
					reloadDataCB(nResult, jsonCustomData);
				}
				break;
			}
			case CB_EVENT_EXITGAME:
			{
				if (exitGameCB != null)
				{
					exitGameCB(nResult, jsonCustomData);
				}
				break;
			}
		}
	}

	public void openFacebook()
	{
		// Hands FACEBOOK_URL to the platform to open.
		Application.OpenURL(FACEBOOK_URL);
	}
}
