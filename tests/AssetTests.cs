// Job 6: AssetLoader over the shipped bundles and their manifest.
using System.IO;
using UnityEngine;
using Xunit;

public class AssetTests
{
	[Fact]
	public void BundlesLoadWithTheirDependenciesAndUnload()
	{
		Game.Fresh();
		AssetLoader loader = AssetLoader.Instance();
		loader.ClearAllLoaded();
		// The manifest is the "Android" bundle that Game's boot writes into the streaming folder;
		// the asset lookups below depend on it.
		Assert.True(loader.SetManifest(AssetBundle.LoadFromFile(Path.Combine(Game.Streaming, "Android"))));

		Assert.NotNull(loader.GetAssetBundle("ui.ab"));
		// atlas.ab is loaded only as ui.ab's dependency (its manifest line lists atlas.ab). The
		// first unload finds it and returns true; the second finds nothing and returns false.
		Assert.True(loader.UnloadAssetBundle("atlas.ab", false));
		Assert.False(loader.UnloadAssetBundle("atlas.ab", false));
		Assert.Equal("hello", loader.GetAsset<TextAsset>("ui.ab", "Assets/ui/hello.txt").text);
		Assert.Equal("hello", ((TextAsset)loader.GetAsset("ui.ab", "Assets/ui/hello.txt")).text);
		Assert.Equal("hello", ((TextAsset)loader.GetAsset("ui.ab", "Assets/ui/hello.txt", typeof(TextAsset))).text);
		// The asset exists but is text, so asking for it as a Sprite gives null rather than a cast
		// error.
		Assert.Null(loader.GetAsset("ui.ab", "Assets/ui/hello.txt", typeof(Sprite)));
		Assert.Equal("ui.ab", loader.GetAssetBelong("Assets/ui/hello.txt"));
		Assert.Null(loader.GetAssetBelong("Assets/ui/none.txt"));
		Assert.Null(loader.GetAsset<TextAsset>("missing.ab", "Assets/ui/hello.txt"));
		Assert.Null(loader.GetAsset("missing.ab", "Assets/ui/hello.txt"));

		var log = new StringWriter();
		TextWriter console = System.Console.Out;
		System.Console.SetOut(log);
		try { loader.Dump(); }
		finally { System.Console.SetOut(console); }
		// Only ui.ab remains loaded after atlas.ab was unloaded above, so Dump prints that single
		// line.
		Assert.Equal("[1] :ui.ab", log.ToString().Trim());

		loader.ClearAllLoaded();
		Assert.False(loader.UnloadAssetBundle("ui.ab", false));
		// Clear drops the manifest and reports true only when there was one to drop; the repeat
		// returns false.
		Assert.True(loader.Clear());
		Assert.Null(loader.manifest);
		Assert.False(loader.Clear());
	}
}
