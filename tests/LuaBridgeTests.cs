// Jobs 3, 4, 5, 7, 8 and 9: error reporting, bug reports, the LuaManager bridge, currency, the version
// string and the SDK bridge, from C# and from Lua scripts running in the real Lua VM.
using System.Collections.Generic;
using System.IO;
using SLua;
using UnityEngine;
using Xunit;

public class LuaBridgeTests
{
	[Fact]
	public void ALuaErrorIsListedPostedAndSentToTheCrashReporter()
	{
		Game.Fresh();
		Game.Lua("function fail_now() error('boom-3') end");
		// Earlier tests share the same Lua state, so the list is counted first and only the growth
		// is checked.
		int listed = (int)(double)Game.Lua("return #__ERROR_LIST");

		// A function that raises gives null instead of throwing into C#.
		Assert.Null(LuaManager.Instance().RunGlobalFunction("fail_now"));
		Assert.Equal(listed + 1.0, Game.Lua("return #__ERROR_LIST"));
		// The entry must start with a non-space character and carry the message on a later line.
		Assert.Matches(@"^\S.*\n.*boom-3", (string)Game.Lua("return __ERROR_LIST[#__ERROR_LIST]"));
		Assert.Contains(BuglyAgent.Reports, r => r.Contains("boom-3"));
		// The post to the server runs in the background, so frames are pumped until the report
		// arrives.
		Assert.True(Game.Run(() => Game.Reported("boom-3")));
	}

	[Fact]
	public void BugReportPostsOnlyWhenValidAndOnlyLogsAFailedPost()
	{
		Game.Fresh();
		BugReport bug = BugReport.Instance();
		bug.ReportBug("report-4");
		Assert.True(Game.Run(() => Game.Reported("report-4")));

		bug.valid = false;
		bug.ReportBug("silent-4");
		// 200 frames give a post time to arrive; none should, since the report is not valid.
		Game.Run(() => false, 200);
		Assert.False(Game.Reported("silent-4"));

		bug.valid = true;
		// Nothing listens on port 1, so the post fails and the failure only reaches the console,
		// with "refused" in the text.
		bug.ReportURL = "http://127.0.0.1:1/report";
		var log = new StringWriter();
		System.IO.TextWriter console = System.Console.Out;
		System.Console.SetOut(log);
		try
		{
			bug.ReportBug("lost-4");
			Assert.True(Game.Run(() => log.ToString().Contains("refused")));
		}
		finally { System.Console.SetOut(console); }
		Assert.False(Game.Reported("lost-4"));
	}

	[Fact]
	public void LuaManagerReachesGlobalsFunctionsTablesEventsFilesTheLoopAndTheGC()
	{
		Game.Fresh();
		LuaManager lua = LuaManager.Instance();
		Game.Lua("bridge = {value = 7, twice = function() return 14 end} function answer() return 'yes' end frames = 0");
		// Lua numbers come back into C# as doubles, hence 7.0 and 14.0.
		Assert.Equal(7.0, ((LuaTable)lua.GetGlobal("bridge"))["value"]);
		Assert.Equal("yes", lua.RunGlobalFunction("answer"));
		Assert.Equal(14.0, lua.RunGlobalTableFunction("bridge", "twice"));
		// DoFile returns the table that tips.bytes returns; its first entry is the English one.
		Assert.Equal("checking", ((LuaTable)((LuaTable)lua.DoFile("tips"))[1])["checking"]);
		// LuaLoop runs the script's GameLoop once, taking frames from 0 to 1.
		lua.LuaLoop();
		Assert.Equal(1.0, Game.Lua("return frames"));

		var card = new GameObject("card");
		lua.FireEvent(card, "PICK", 3, "x");
		// args.n of 2 shows that both extra arguments crossed over, in order.
		Assert.Equal(true, Game.Lua("local e = events[#events] return e.self == LuaEvent and e.name == 'PICK' and e.args.n == 2 and e.args[1] == 3 and e.args[2] == 'x'"));
		Assert.Same(card, Game.Lua("return events[#events].go"));

		Game.Lua("weak = setmetatable({}, {__mode = 'v'}) weak[1] = {}");
		// Collection in steps may need many calls before the weak value goes, so this loops up to
		// 200 times.
		for (int i = 0; i < 200 && Game.Lua("return weak[1] ~= nil") is true; i++) lua.StepGC();
		Assert.Equal(true, Game.Lua("return weak[1] == nil"));
	}

	[Fact]
	public void CurrencyChangesAndRefusesToGoBelowZeroFromCSharpAndLua()
	{
		Game.Fresh();
		Currency soul = Currency.Instance();
		soul.SetCurrency("soul", 10);
		Assert.Equal(15, soul.ChangeCurrency("soul", 5));
		// A change that would go below zero (15 - 16) returns -1 and leaves the balance at 15.
		Assert.Equal(-1, soul.ChangeCurrency("soul", -16));
		Assert.Equal(15, soul.GetCurrency("soul"));
		// From Lua the same rules hold: 3 minus 4 is refused, the balance stays 3, and Encode then
		// Decode returns 5.
		Assert.Equal("3,-1,3,5", Game.Lua("""
			local c = Currency.Instance()
			c:SetCurrency("soul", 3)
			return table.concat({c:GetCurrency("soul"), c:ChangeCurrency("soul", -4), c:GetCurrency("soul"), c:Decode(c:Encode(5))}, ",")
			"""));
	}

	[Fact]
	public void VersionStringIsTheAppVersionThenTheParts()
	{
		Game.Fresh();
		com.common.sdkinterface.CommonSdk.Version = "2.3";
		try
		{
			GameInfo.Instance().game_version = new[] { 1, 2 };
			// The app version "2.3" is followed by the parts joined with no separator, so {1, 2}
			// gives "2.3.12".
			Assert.Equal("2.3.12", GameInfo.Instance().GetVersionString());
			Assert.Equal("2.3.45", Game.Lua("local info = GameInfo.Instance() info.game_version = {4, 5} return info:GetVersionString()"));
			// Assigning a Lua table to game_version writes the new array back to the C# object.
			Assert.Equal(new[] { 4, 5 }, GameInfo.Instance().game_version);
		}
		finally { com.common.sdkinterface.CommonSdk.Version = "1.0.0"; }
	}

	[Fact]
	public void SdkCallsFromLuaReachTheirCallbacks()
	{
		// Reset first so the assertion below shows that Fresh's CommonSDK initializes the SDK
		// again.
		com.common.sdkinterface.CommonSdk.Initialized = false;
		Game.Fresh();
		Assert.True(com.common.sdkinterface.CommonSdk.Initialized);
		Game.Lua("""
			sdk = CommonSDK.Instance
			answers = {}
			local function keep(name) return function(...) answers[name] = table.pack(...) end end
			sdk:showVideo("v1", keep("video"))
			sdk:showInter("i1", keep("inter"))
			sdk:showAdWall(keep("wall"))
			sdk:saveData("save-9", keep("save"))
			sdk:reloadData(keep("reload"))
			sdk:exitGame(keep("exit"))
			sdk:toastMsg("hello")
			sdk:openFacebook()
			""");
		// The callbacks answer over later frames, so frames are pumped until all five that are
		// waited on have arrived.
		Assert.True(Game.Run(() => Game.Lua("return answers.video and answers.inter and answers.wall and answers.save and answers.reload and true") != null));
		Assert.Equal("false,,false,i1,false,,0,true,true,1", Game.Lua("""
			local a = answers
			return table.concat({tostring(a.video[1]), a.video[2], tostring(a.inter[1]), a.inter[2], tostring(a.wall[1]), a.wall[2], a.wall[3],
				tostring(a.save[1]), tostring(a.reload[1]), a.exit[1]}, ",")
			"""));
		Assert.Equal(false, Game.Lua("return sdk:checkVideo() or sdk:checkInter() or sdk:isShowMoreApp() or sdk:startMoreApp() or sdk:isShowFreeReward()"));
		Assert.Equal(com.common.sdkinterface.CommonSdk.DeviceId, Game.Lua("return sdk:getDeviceId()"));
		Assert.Contains(CommonSDK.FACEBOOK_URL, Host.OpenedURLs);

		// A later showInter replaces the pending callback; the SDKCallBack message below answers
		// it with Result 0, which arrives as false.
		Game.Lua("sdk:showInter('i2', function(...) answers.inter = table.pack(...) end)");
		CommonSDK.Instance.SDKCallBack("{\"Event\":\"showInterstitial\",\"Result\":0,\"Data\":{}}");
		Assert.Equal("false,", Game.Lua("return tostring(answers.inter[1]) .. ',' .. answers.inter[2]"));
	}

	[Fact]
	public void BillingRedeemAndRewardsAnswerThroughCallbacksAndUnknownEventsAreDropped()
	{
		Game.Fresh();
		CommonSDK sdk = CommonSDK.Instance;
		var got = new Dictionary<string, int>();
		CommonSDK.CallBack Keep(string name) { return (result, data) => got[name] = result; }
		sdk.StartCoroutine(sdk.Purchase("gems", "order-1", Keep("pay")));
		sdk.redeemCode("CODE-1", Keep("redeem"));
		sdk.queryFreeReward(Keep("query"));
		sdk.doFreeRewardClick("app-1", Keep("click"));
		sdk.doFreeRewardGet("app-1", Keep("get"));
		// All five requests answer FAILED within at most 10 frames.
		Assert.True(Game.Run(() => got.Count == 5, 10));
		Assert.All(got.Values, result => Assert.Equal((int)CommonSDK.RESULT.FAILED, result));

		sdk.payCB = Keep("late");
		// An event name the SDK does not handle is dropped: the payCB set just before is not
		// called, and the count stays 5.
		sdk.SDKCallBack("{\"Event\":\"unknown\",\"Result\":1,\"Data\":{}}");
		Assert.Equal(5, got.Count);
	}
}
