// The start: plays Unity's part for the game in src/. It makes the bundles shipped in streaming assets and
// the update on the server stand-in from the sources in content/, builds the first scene as Unity would load
// it, then pumps frames and prints each UI text as it changes; the update panel's question is answered from
// standard input (y or n). Run it twice: the first run downloads the update into bin/.../persistent, the
// second finds none. Delete that folder to start over.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using LitJson;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
	static readonly string Home = AppContext.BaseDirectory;
	static readonly List<Text> texts = new List<Text>();

	static byte[] Source(string file) { return File.ReadAllBytes(Path.Combine(Home, "content", file)); }

	/// <summary>Writes a bundle in the stand-in's format and returns its manifest line (name and content hash).</summary>
	static string Bundle(string folder, string name, params (string asset, byte[] data)[] assets)
	{
		string path = Path.Combine(folder, name);
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		File.Delete(path);
		using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
			foreach (var a in assets)
				using (Stream s = zip.CreateEntry(a.asset).Open()) s.Write(a.data);
		return name + " " + Convert.ToHexString(MD5.HashData(assets.SelectMany(a => a.data).ToArray()));
	}

	static void Manifest(string folder, string platform, List<string> lines)
	{
		Bundle(folder, platform, ("AssetBundleManifest", Encoding.UTF8.GetBytes(string.Join("\n", lines))));
	}

	static Text MakeText(string name, GameObject parent)
	{
		var text = new GameObject(name).AddComponent<Text>();
		if (parent != null) text.transform.SetParent(parent.transform, false);
		texts.Add(text);
		return text;
	}

	static Button MakeButton(string name, GameObject parent)
	{
		var button = new GameObject(name).AddComponent<Button>();
		button.transform.SetParent(parent.transform, false);
		return button;
	}

	static void Main()
	{
		string platform = AssetBundles.Utility.GetPlatformName();
		string streaming = Application.streamingAssetsPath = Path.Combine(Home, "streaming");
		Application.persistentDataPath = Path.Combine(Home, "persistent");
		string remote = Path.Combine(Home, "server", platform);

		// What the app ships, and the update on the server: js.ab with one more script.
		var js = new[] { ("Assets/PackRes/js/game_main.bytes", Source("game_main.lua")), ("Assets/PackRes/js/tips.bytes", Source("tips.lua")) };
		var shipped = new List<string> {
			Bundle(streaming, "js.ab", js),
			Bundle(streaming, "game.ab", ("Assets/ab_info.txt", Source("ab_info.txt"))),
			Bundle(streaming, "atlas.ab"), Bundle(streaming, "font.ab"), Bundle(streaming, "sound/effect.ab") };
		Manifest(streaming, platform, shipped);
		var update = new List<string>(shipped);
		update[0] = Bundle(remote, "js.ab", js.Append(("Assets/PackRes/js/news.bytes", Source("news.lua"))).ToArray());
		Manifest(remote, platform, update);
		File.WriteAllText(Path.Combine(remote, "fate_version"), "1.0.1");
		File.WriteAllText(Path.Combine(remote, "file_info"), "{\"list\": {\"js.ab\": " + new FileInfo(Path.Combine(remote, "js.ab")).Length + "}}");

		var assetUrl = new Uri((string)JsonMapper.ToObject(File.ReadAllText(Path.Combine(Home, "Resources", "game_config.json")))["asset_url"]);
		using var server = new GameServer(Path.Combine(Home, "server"), assetUrl.Port);

		// The first scene, as Unity would load it; scene "main" holds the Lua loop.
		Host.SceneLoaded += scene => { if (scene == "main") new GameObject("MainLoop").AddComponent<MainLoop>(); };
		var bugReport = new GameObject("BugReport").AddComponent<BugReport>();
		bugReport.valid = true;
		bugReport.ReportURL = server.Url + "report";
		new GameObject("CommonSDK_Unity").AddComponent<CommonSDK>();

		var updaterObj = new GameObject("GameUpdater");
		var updater = updaterObj.AddComponent<GameUpdater>();
		updater.TipFile = "tips";
		updater.TextTip = MakeText("StatusText", null);

		var panel = new GameObject("Panel");
		panel.SetActive(false);
		var controller = new GameObject("UpdateController").AddComponent<UpdateController>();
		controller.UpdateObj = updaterObj;
		controller.Panel = panel;
		controller.TipFile = "tips";
		controller.DownloadText = MakeText("DownloadText", null);
		controller.TextTip = MakeText("TipText", panel);
		controller.BtnYes = MakeButton("BtnYes", panel);
		controller.TextYes = MakeText("TextYes", panel);
		controller.BtnNo = MakeButton("BtnNo", panel);
		controller.TextNo = MakeText("TextNo", panel);
		MakeText("ProgressText", null).gameObject.AddComponent<ProgressUpdater>().updaterObj = updaterObj;

		var shown = new Dictionary<Text, string>();
		bool asked = false;
		for (int frame = 0; frame < 3000 && !Host.QuitRequested; frame++)
		{
			Host.Frame(1f / 30f);
			foreach (Text t in texts)
				if (t && t.enabled && t.gameObject.activeInHierarchy && (shown.TryGetValue(t, out string was) ? was : "") != t.text)
					Console.WriteLine("[ui] " + t.name + ": " + (shown[t] = t.text));
			if (panel && panel.activeSelf && !asked)
			{
				asked = true;
				Console.Write("Download the update? (y/n) ");
				bool yes = (Console.ReadLine() ?? "").Trim().ToLowerInvariant() == "y";
				(yes ? controller.BtnYes : controller.BtnNo).onClick.Invoke();
			}
			if (LuaManager.Instance().GetGlobal("frames") is double n && n >= 3) break;
			Thread.Sleep(5);
		}
		Console.WriteLine(Host.QuitRequested ? "The game quit." : "Done.");
	}
}
