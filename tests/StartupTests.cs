// Jobs 1 and 2: the start-up update check and the game start, through the first scene as Unity loads it.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class StartupTests
{
	/// <summary>
	/// Names a file inside persistentDataPath, the folder the updater downloads into.
	/// </summary>
	static string Persistent(string file) { return Path.Combine(Application.persistentDataPath, file); }

	/// <summary>
	/// Rebuilds js.ab with one extra script holding 200 GUIDs, so its content and size differ from
	/// the shipped bundle. The new manifest line replaces the first shipped entry, the listing is
	/// published under the given version with any extra lines, and the new line is returned.
	/// </summary>
	static string PublishNewJs(string version, params string[] extra)
	{
		string news = string.Concat(Enumerable.Range(0, 200).Select(_ => Guid.NewGuid()));
		string line = Game.Bundle(Game.Remote, "js.ab", Game.Js.Append(("Assets/PackRes/js/news.bytes", "return '" + news + "'")).ToArray());
		Game.Publish(version, Game.Shipped.Skip(1).Prepend(line).Concat(extra));
		return line;
	}

	[Fact]
	public void NewerVersionAsksInTheStoredLanguageThenDownloadsTheChangedBundles()
	{
		Game.Fresh();
		PublishNewJs("1.0.1");
		// Storing language 1 before start-up makes the update prompt come up in Chinese.
		Game.Lua("MyObscuredPrefs.SetInt('language', 1)");
		var scene = new Game.FirstScene();
		Assert.True(Game.Run(() => scene.Panel.activeSelf));
		// The size is the remote js.ab length divided by 1024 with integer division; for example,
		// 9000 bytes shows as "8 KB".
		Assert.Equal("下载 " + new FileInfo(Path.Combine(Game.Remote, "js.ab")).Length / 1024 + " KB？", scene.Tip.text);
		Assert.Equal(("是", "否"), (scene.Yes.text, scene.No.text));

		// Yes hides the panel and starts the download. Only js.ab changed, so progress reads 1/1,
		// font.ab is never written, and the Android manifest and fate_version take the new
		// version.
		scene.Controller.BtnYes.onClick.Invoke();
		Assert.False(scene.Panel.activeSelf);
		Assert.True(Game.Run(() => scene.Updater.isComplete));
		Assert.Equal("更新", scene.Status.text);
		Assert.Equal("正在下载js.ab  1/1", scene.Download.text);
		Assert.Equal(scene.Download.text, scene.Progress.text);
		Assert.Equal(File.ReadAllBytes(Path.Combine(Game.Remote, "js.ab")), File.ReadAllBytes(Persistent("js.ab")));
		Assert.Equal(File.ReadAllBytes(Path.Combine(Game.Remote, "Android")), File.ReadAllBytes(Persistent("Android")));
		Assert.Equal("1.0.1", File.ReadAllText(Persistent("fate_version")));
		Assert.False(File.Exists(Persistent("font.ab")));
		Assert.Equal(new[] { 1, 0, 1 }, GameInfo.Instance().game_version);
		Assert.False(Host.QuitRequested);

		Game.Lua("MyObscuredPrefs.SetInt('language', 0)");
		// A second start on the same persistent folder finds local 1.0.1 equal to the remote
		// version, so nothing needs updating.
		Game.Fresh(Application.persistentDataPath);
		scene = new Game.FirstScene();
		Assert.True(Game.Run(() => scene.Updater.isComplete));
		Assert.False(scene.Updater.isNeedUpdate);
		Assert.Equal(new[] { 1, 0, 1 }, scene.Updater.local_version);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void NoOrABundleNameOutsideThePersistentFolderQuitsWithoutWriting(bool unsafeName)
	{
		Game.Fresh();
		// The "../outside.ab" entry names a path outside the persistent folder, and accepting it
		// must still quit. The other case declines with No. In neither case is the persistent
		// folder created or anything written beside it.
		if (unsafeName) Game.Publish("1.0.1", Game.Shipped.Append("../outside.ab 0000abcd"));
		else PublishNewJs("1.0.1");
		var scene = new Game.FirstScene();
		Assert.True(Game.Run(() => scene.Panel.activeSelf));
		(unsafeName ? scene.Controller.BtnYes : scene.Controller.BtnNo).onClick.Invoke();
		Assert.True(Game.Run(() => Host.QuitRequested, 20));
		Game.Frames(10);
		Assert.False(Directory.Exists(Application.persistentDataPath));
		Assert.False(File.Exists(Path.Combine(Application.persistentDataPath, "..", "outside.ab")));
		Assert.False(scene.Updater.isComplete);
	}

	[Theory]
	[InlineData("1.0.0", null, true)]
	[InlineData(null, null, true)]
	[InlineData("1.0.1", "Android", true)]
	[InlineData("1.0.1", "file_info", true)]
	[InlineData("2.0.0", null, false)]
	public void SameVersionOfflineOrAFailedDownloadCompletesAndANewerMajorVersionWaits(string remoteVersion, string missing, bool completes)
	{
		Game.Fresh();
		// Disposing the server makes start-up run offline. The finally block restarts the server
		// and republishes the deleted file so later tests see the shipped state.
		if (remoteVersion == null) Game.Server.Dispose();
		else Game.Publish(remoteVersion, Game.Shipped);
		if (missing != null) File.Delete(Path.Combine(Game.Remote, missing));
		try
		{
			var scene = new Game.FirstScene();
			// The same version, offline, or a missing Android or file_info file all complete
			// without an update. The 2.0.0 major version never completes, so the wait ends once
			// remote_version is known and the extra frames confirm it stays that way.
			Assert.True(Game.Run(() => scene.Updater.isComplete || (!completes && scene.Updater.remote_version != null)));
			Game.Frames(20);
			Assert.Equal(completes, scene.Updater.isComplete);
			Assert.Equal(completes, scene.Updater.isInitialize);
			Assert.False(scene.Updater.isNeedUpdate);
			Assert.False(scene.Panel.activeSelf);
			Assert.False(Host.QuitRequested);
		}
		finally
		{
			if (remoteVersion == null) Game.StartServer();
			if (missing != null) Game.Publish(remoteVersion, Game.Shipped);
		}
	}

	/// <summary>
	/// Exposes GameUpdater's DownloadFile through a public method so the test can call it directly.
	/// </summary>
	class Fetcher : GameUpdater { public bool Fetch(string file) { return DownloadFile(file); } }

	[Fact]
	public void DownloadFileWritesTheWholeFileAndFailsOnAMissingOne()
	{
		Game.Fresh();
		var fetcher = new GameObject("fetcher").AddComponent<Fetcher>();
		// DownloadFile needs the platform name and asset URL set before the first fetch.
		fetcher.PlatformName = AssetBundles.Utility.GetPlatformName();
		fetcher.SetAssetURL(Game.Server.Url);
		Assert.True(fetcher.Fetch("file_info"));
		Assert.Equal(File.ReadAllBytes(Path.Combine(Game.Remote, "file_info")), File.ReadAllBytes(Persistent("file_info")));
		Assert.False(fetcher.Fetch("missing.ab"));
	}

	[Fact]
	public void GameStartLoadsMainRunsBootstrapInOrderThenStartGameAndTheLoop()
	{
		Game.Fresh();
		Game.Publish("1.0.0", Game.Shipped);
		AssetLoader.Instance().ClearAllLoaded();
		Game.Lua("log = {} frames = nil");
		var scene = new Game.FirstScene();
		// The Lua main loop sets frames. Waiting for it to reach 3 shows that the loop has run
		// several frames, not only started. Lua numbers arrive as double.
		Assert.True(Game.Run(() => Game.Lua("return frames") is double n && n >= 3));

		Assert.False(scene.Panel);
		Assert.NotNull(GameObject.Find("MainLoop"));
		// The Lua log records each bootstrap step as it runs, so this string checks the order,
		// ending with StartGame.
		Assert.Equal("LoadScript,LoadMusic,LoadGM,LoadBattleGO,LoadSystemGO,InitSystemUI,StartGame", Game.Lua("return table.concat(log, ',')"));
		foreach (string bundle in new[] { "atlas.ab", "font.ab", "sound/effect.ab" })
			Assert.True(AssetLoader.Instance().UnloadAssetBundle(bundle, false));
		// game_main ran once, at the first start-up: a second LuaManager.Start is refused.
		Assert.Equal(1.0, Game.Lua("return starts"));
		// The script returns the first missing global's name instead of true, so a failure shows
		// which binding is absent.
		Assert.Equal(true, Game.Lua("""
			for _, name in ipairs({"CommonSDK", "AutoFadeout", "CameraBlink", "DOTween", "Drag", "GameInfo", "GetLanguage", "HollowMask",
				"LineRendererScript", "LinkImageText", "LuaPlayMaker", "MyObscuredPrefs", "MyTalkingData", "NumberChange", "PayProxy",
				"ResourceLoader", "SceneLoader", "SoundClip", "Currency"}) do
				if type(_G[name]) ~= "table" then return name end
			end
			local g = System.Collections.Generic
			return type(System.String) == "table" and type(g.List_int) == "table" and type(g.Dictionary_int_string) == "table"
			"""));
	}
}
