[SLua.CustomLuaClass]
public class ResourceLoader
{
	// Loads the bundle, with its dependencies, into AssetLoader's loaded set.
	public static void LoadBundle(string bundle_name)
	{
		AssetLoader.Instance().GetAssetBundle(bundle_name);
	}
}
