/*
 * Lazily created singleton that loads Unity AssetBundles from local files, caches each loaded
 * bundle by name, and pulls in the dependencies listed by the current AssetBundleManifest.
 * Instance() builds it and reads an asset-to-bundle map from game.ab. SetManifest installs the
 * manifest that GetAssetBundle consults, so bundles loaded while no manifest is set get none of
 * their dependencies loaded. The GetAsset overloads all route through GetAssetBundle.
 * UnloadAssetBundle, ClearAllLoaded and Clear release bundles and, depending on the call, the
 * objects already loaded from them.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
public class AssetLoader
{
    public AssetBundle local_asset_bundle;		// 发布以后，原始资源存储的AssetBundle
    /// <summary>
    /// Loaded from local_asset_bundle by SetManifest; it is null before that or after Clear, and
    /// then GetAssetBundle loads no dependencies.
    /// </summary>
    public AssetBundleManifest manifest;
    private Dictionary<string, AssetBundle> loadedAssetBundle = new Dictionary<string, AssetBundle>();		// 已经加载的AssetBundle
	/// <summary>
	/// Maps an asset name to the name of the bundle holding it, filled once by Init from the JSON
	/// text asset in game.ab.
	/// </summary>
	private Dictionary<string, string> abinfo = new Dictionary<string, string>();
    private AssetLoader()
    {
        
    }
    
    private static AssetLoader instance = null;

	/// <summary>
	/// game.ab is cached under its own name so a later GetAssetBundle("game.ab") reuses it instead
	/// of loading the file twice; each JSON key is an asset name and its string value a bundle
	/// name.
	/// </summary>
	private bool Init()
	{
		string path = AssetBundles.Utility.GetAssetFilePath("game.ab");
		if(path == null)
		{
			return false;
		}
		AssetBundle bundle = AssetBundle.LoadFromFile(path);
		loadedAssetBundle.Add("game.ab", bundle);
		TextAsset ta = bundle.LoadAsset<TextAsset>("Assets/ab_info.txt");
		JsonData t = JsonMapper.ToObject(ta.text);
		foreach(string key in t.Keys)
		{
			abinfo[key] = (string)t[key];
		}
		return true;
	}

	public static AssetLoader Instance()
	{
		if(instance == null)
		{
			instance = new AssetLoader();
			instance.Init();
		}

		return instance;
	}

    public void Dump()
    {
        int num = 0;
        foreach (string key in loadedAssetBundle.Keys)
        {
            num++;
            Debug.Log("[" + num + "] :" + key);
        }
    }

    public bool Clear()
    {
        if (local_asset_bundle == null)
        {
            return false;
        }
        // Unload(false) frees the bundle but keeps objects already loaded from it, such as the
        // manifest, alive.
        local_asset_bundle.Unload(false);
        local_asset_bundle = null;
        manifest = null;
        return true;
    }

    public void ClearAllLoaded()
    {
        foreach (string key in loadedAssetBundle.Keys)
        {
            AssetBundle bundle = loadedAssetBundle[key];
            // Unload(true) also destroys every object loaded from the bundle, so references handed
            // out earlier by GetAsset become invalid.
            bundle.Unload(true);
        }
        loadedAssetBundle.Clear();
    }


    public bool SetManifest(AssetBundle asset_bundle)	// 设置manifest
    {
        if (local_asset_bundle != null)
        {
            local_asset_bundle.Unload(true);
        }

        if (asset_bundle != null)
        {
            local_asset_bundle = asset_bundle;
            manifest = local_asset_bundle.LoadAsset<AssetBundleManifest>("AssetBundleManifest");
            if (manifest != null)
            {
                return true;
            }
        }
        return false;
    }

    public string GetAssetBelong(string asset_name)
    {
        if (abinfo.ContainsKey(asset_name))
            return abinfo[asset_name];
        return null;
    }

    // 卸载某一个AssetBundle，is_unload_object决定是否卸载AssetBundle里的内容
    public bool UnloadAssetBundle(string asset_bundle_name, bool is_unload_object)
    {
        if (!loadedAssetBundle.ContainsKey(asset_bundle_name))
        {
            return false;
        }
        AssetBundle bundle = loadedAssetBundle[asset_bundle_name];
        bundle.Unload(is_unload_object);
        loadedAssetBundle.Remove(asset_bundle_name);
        return true;
    }

    // 加载一个AssetBundle
    public AssetBundle GetAssetBundle(string asset_bundle_name)
    {
        if (!loadedAssetBundle.ContainsKey(asset_bundle_name))
        {
            string path = AssetBundles.Utility.GetAssetFilePath(asset_bundle_name);
            if (path == null)
                return null;
            AssetBundle bundle = AssetBundle.LoadFromFile(path);
            // The bundle is cached before its dependencies are walked, so a dependency chain
            // leading back here finds it in the dictionary and the recursion stops; a bundle whose
            // file is not found returns null and is not cached.
            loadedAssetBundle.Add(asset_bundle_name, bundle);		// 加入加载列表
            if (manifest != null)								// 加载其依赖的所有AssetBundle
            {
                string[] allDependencies = manifest.GetAllDependencies(asset_bundle_name);
                for (int i = 0; i < allDependencies.Length; i++)
                {
                    GetAssetBundle(allDependencies[i]);
                }
            }
        }
        return loadedAssetBundle[asset_bundle_name];
    }

	public T GetAsset<T>(string asset_bundle_name, string asset_name)  where T : Object
	{
		AssetBundle bundle = GetAssetBundle(asset_bundle_name);
		if(bundle == null)
		{
			return null;
		}
		T obj = bundle.LoadAsset<T>(asset_name);
		return obj;
	}

    public Object GetAsset(string asset_bundle_name, string asset_name)
    {
        AssetBundle bundle = GetAssetBundle(asset_bundle_name);
        if (bundle == null)
        {
            return null;
        }
        Object obj = bundle.LoadAsset(asset_name);
        return obj;
    }

    public Object GetAsset(string asset_bundle_name, string asset_name, System.Type type)
    {
        AssetBundle bundle = GetAssetBundle(asset_bundle_name);
        if (bundle == null)
        {
            return null;
        }
        Object obj = bundle.LoadAsset(asset_name, type);
        return obj;
    }
};
