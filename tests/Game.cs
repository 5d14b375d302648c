// The game runs once per test process, as on a device: its Lua state and AssetLoader are singletons.
// Boot() ships the bundles, starts the server stand-in on game_config's port and runs the start-up through
// to the main scene; Fresh() then empties the world for each test, keeping a scene BugReport pointed at
// the server stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using LitJson;
using SLua;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
	public static readonly string Root = Directory.CreateTempSubdirectory("game-tests").FullName;
	public static readonly string Streaming = Path.Combine(Root, "streaming"), Remote = Path.Combine(Root, "server", "Android");
	public static readonly List<string> Shipped = new List<string>();
	public static GameServer Server;
	static int port, worlds;

	public static readonly (string, string)[] Js = {
		("Assets/PackRes/js/game_main.bytes", """
			starts = (starts or 0) + 1
			log = {}
			local function note(s) log[#log + 1] = s end
			Bootstrap = {}
			for _, step in ipairs({"LoadScript", "LoadMusic", "LoadGM", "LoadBattleGO", "LoadSystemGO", "InitSystemUI"}) do
				Bootstrap[step] = function() note(step) end
			end
			function StartGame() note("StartGame") frames = 0 end
			function GameLoop() if frames then frames = frames + 1 end end
			events = {}
			LuaEvent = {}
			function LuaEvent:FireEvent(go, name, ...) events[#events + 1] = {self = self, go = go, name = name, args = table.pack(...)} end
			PMLib = {}
			function PMLib.TryMoveCard(owner, x, y) moved = {owner = owner, x = x, y = y} end
			"""),
		("Assets/PackRes/js/tips.bytes", """
			return {
				{checking = "checking", updating = "updating", tip = "download {0} KB?", yes = "yes", no = "no"},
				{checking = "检查", updating = "更新", tip = "下载 {0} KB？", yes = "是", no = "否"},
			}
			""") };

	/// <summary>Writes a bundle in the engine stand-in's format; returns its manifest line.</summary>
	public static string Bundle(string folder, string name, params (string asset, string text)[] assets)
	{
		string path = Path.Combine(folder, name);
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		File.Delete(path);
		using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
			foreach (var a in assets)
				using (var w = new StreamWriter(zip.CreateEntry(a.asset).Open())) w.Write(a.text);
		return name + " " + ((uint)string.Concat(assets.Select(a => a.asset + a.text)).GetHashCode() | 1).ToString("x8");
	}

	/// <summary>Puts a version, a manifest and file_info (sizes of the bundles on the server) on the server.</summary>
	public static void Publish(string version, IEnumerable<string> manifest)
	{
		Bundle(Remote, "Android", ("AssetBundleManifest", string.Join("\n", manifest)));
		File.WriteAllText(Path.Combine(Remote, "fate_version"), version);
		var list = new JsonData();
		foreach (string name in manifest.Select(line => line.Split(' ')[0]))
			list[name] = File.Exists(Path.Combine(Remote, name)) ? new FileInfo(Path.Combine(Remote, name)).Length : 1L;
		var info = new JsonData();
		info["list"] = list;
		File.WriteAllText(Path.Combine(Remote, "file_info"), info.ToJson());
	}

	public static void StartServer() { Server = new GameServer(Path.Combine(Root, "server"), port); }

	static void Boot()
	{
		if (Server != null) return;
		// The test runner holds a pool thread; downloads and the server need others at once.
		ThreadPool.SetMinThreads(16, 16);
		AppDomain.CurrentDomain.ProcessExit += (_, _) => Directory.Delete(Root, true);
		Application.streamingAssetsPath = Streaming;
		Shipped.AddRange(new[] {
			Bundle(Streaming, "js.ab", Js),
			Bundle(Streaming, "game.ab", ("Assets/ab_info.txt", "{\"Assets/ui/hello.txt\": \"ui.ab\"}")),
			Bundle(Streaming, "ui.ab", ("Assets/ui/hello.txt", "hello")) + " atlas.ab",
			Bundle(Streaming, "atlas.ab"), Bundle(Streaming, "font.ab"), Bundle(Streaming, "sound/effect.ab") });
		Bundle(Streaming, "Android", ("AssetBundleManifest", string.Join("\n", Shipped)));
		string config = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", "game_config.json"));
		port = new Uri((string)JsonMapper.ToObject(config)["asset_url"]).Port;
		StartServer();
		Host.SceneLoaded += scene => { if (scene == "main") new GameObject("MainLoop").AddComponent<MainLoop>(); };
		Publish("1.0.0", Shipped);
		Fresh();
		new FirstScene();
		Assert.True(Run(() => Lua("return frames") is double n && n >= 2));
	}

	/// <summary>An empty world (keeping the given persistent data folder, else a new one) with the first scene's BugReport and SDK host.</summary>
	public static void Fresh(string persistent = null)
	{
		Boot();
		Host.Clear();
		Application.persistentDataPath = persistent ?? Path.Combine(Root, "persistent" + ++worlds);
		var bug = new GameObject("BugReport").AddComponent<BugReport>();
		bug.valid = true;
		bug.ReportURL = Server.Url + "report";
		new GameObject("CommonSDK_Unity").AddComponent<CommonSDK>();
		Host.Frame(0.02f);
	}

	/// <summary>Pumps frames until the condition holds (waiting for the network too); returns the condition.</summary>
	public static bool Run(Func<bool> until, int frames = 3000)
	{
		for (int i = 0; i < frames && !until(); i++)
		{
			Host.Frame(0.02f);
			if (i > 50) Thread.Sleep(1);
		}
		return until();
	}

	public static void Frames(int n) { for (int i = 0; i < n; i++) Host.Frame(0.02f); }

	public static object Lua(string code) { return LuaSvr.mainState?.doString(code); }

	public static void Set(string name, object value) { LuaSvr.mainState[name] = value; }

	public static bool Reported(string text) { lock (Server.Reports) return Server.Reports.Any(r => r != null && r.Contains(text)); }

	/// <summary>The first scene as Unity would load it: GameUpdater, UpdateController with its panel, ProgressUpdater.</summary>
	public class FirstScene
	{
		public readonly GameUpdater Updater;
		public readonly UpdateController Controller;
		public readonly GameObject Panel = new GameObject("Panel");
		public readonly Text Status = Text("Status"), Download = Text("Download"), Tip = Text("Tip"), Yes = Text("Yes"), No = Text("No"), Progress = Text("Progress");

		public FirstScene()
		{
			var updaterObj = new GameObject("GameUpdater");
			Updater = updaterObj.AddComponent<GameUpdater>();
			Updater.TipFile = "tips";
			Updater.TextTip = Status;
			Panel.SetActive(false);
			Controller = new GameObject("UpdateController").AddComponent<UpdateController>();
			Controller.UpdateObj = updaterObj;
			Controller.Panel = Panel;
			Controller.TipFile = "tips";
			Controller.DownloadText = Download;
			Controller.TextTip = Tip;
			Controller.TextYes = Yes;
			Controller.TextNo = No;
			Controller.BtnYes = new GameObject("BtnYes").AddComponent<Button>();
			Controller.BtnNo = new GameObject("BtnNo").AddComponent<Button>();
			Progress.gameObject.AddComponent<ProgressUpdater>().updaterObj = updaterObj;
		}

		static Text Text(string name) { return new GameObject(name).AddComponent<Text>(); }
	}
}
