/*
 * Drives the startup content update. Start installs the locally stored manifest, reads the server
 * URL and built-in version from a Resources config, then runs Initialize. Initialize compares the
 * local version with the server's version file and, when the second or third number is behind,
 * downloads the remote manifest and a size list and collects every bundle whose hash differs from
 * the local one. Callers then watch isInitialize and call StartUpdate or SkipUpdate.
 * DownloadRemoteAsset saves each bundle, then the manifest and version file, in persistent storage
 * and points AssetLoader at the new manifest; isComplete marks that game logic may start.
 */
using UnityEngine;
using System;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Networking;
using System.Text;
using LitJson;
using SLua;

public class GameUpdater : MonoBehaviour
{
    public string svnVersion = "1";
    public bool debug_state = true;
    private const string version_file = "fate_version";
    private const string GameConfig = "game_config";

    public bool isInitialize;					// 是否初始化完成
    public bool isComplete;						// 是否更新完成，更新完成之后可以进入游戏逻辑
    public bool isNeedUpdate;					// 要更新就必须得下载updater.ab

    public string AssetBaseURL;
    public string RealAssetBaseURL;
    public string PlatformName;
    public int DownloadIndex = 0;
    public int DownloadCount = 0;
    public long DownloadSize = 0;
    public string DownloadingFile;
    public bool isDownloading;					// 正在下载中

    /// <summary>
    /// Versions split from dotted text, e.g. "1.2.3" becomes {1, 2, 3}; index 0 decides a full
    /// reinstall, indexes 1 and 2 a content update.
    /// </summary>
    public int[] local_version;
    public int[] remote_version;
    /// <summary>
    /// Sized to the remote bundle count, but only the first DownloadCount entries are filled.
    /// </summary>
    private string[] need_download_list;
    private string resource_version;
    /// <summary>
    /// Kept raw so DownloadRemoteAsset can write them to disk only after every bundle has been
    /// saved.
    /// </summary>
    private byte[] remote_manifest_bytes;
    private byte[] remote_version_bytes;
    private AssetBundle remoteBundle;
    
    public string TipFile;
    public Text TextTip;

    private IEnumerator Start()
    {
        Debug.Log("svn :" + svnVersion);
        Debug.logger.logEnabled = debug_state;
        PlatformName = AssetBundles.Utility.GetPlatformName();
        MyObscuredPrefs.SetCryptoKey("CRYPTO_KEY_PLACEHOLDER");
        MyObscuredPrefs.SetLockToDevice();

        //load last local download assetbundle
        updateTips("checking");
        // The manifest bundle is stored under the platform name, the same name DownloadRemoteAsset
        // writes it back to.
        string local_manifest_file_path = PlatformName;
        string file_path = AssetBundles.Utility.GetAssetFilePath(local_manifest_file_path);
        AssetBundle manifest_bundle = null;
        if (file_path != null)
        {
            manifest_bundle = AssetBundle.LoadFromFile(file_path);
        }

        if (manifest_bundle != null)
        {
            bool result = AssetLoader.Instance().SetManifest(manifest_bundle);

            Debug.Log("Load Local Manifest: " + result);
        }

        TextAsset game_config = Resources.Load(GameConfig) as TextAsset;
        JsonData json_config = JsonMapper.ToObject(game_config.text);
        string url = (string)json_config["asset_url"];
        resource_version = (string)json_config["version"];
        SetAssetURL(url);
        yield return StartCoroutine(Initialize());
    }

    protected IEnumerator Initialize()
    {
        string local_version_string = null;
        // Without a downloaded version file the version bundled in game_config is used, so a fresh
        // install compares against what shipped with the app.
        if (AssetBundles.Utility.IsFileExist(version_file))
        {
            byte[] _ver = new byte[10];
            AssetBundles.Utility.LoadFile(version_file, ref _ver);
            local_version_string = new UTF8Encoding().GetString(_ver);
        }
        else
        {
            local_version_string = resource_version;
        }

        local_version = ParseVersion(local_version_string);
        GameInfo.Instance().game_version = local_version;
        // Given SetAssetURL, this equals RealAssetBaseURL + version_file.
        WWW www_version = new WWW(AssetBaseURL + PlatformName + "/" + version_file);
        yield return www_version;
        // On a network error both flags are set so the game continues with the content it already
        // has.
        if (!string.IsNullOrEmpty(www_version.error))
        {
            Debug.LogError("www.error is " + www_version.error);
            isInitialize = true;
            isComplete = true;
            yield break;
        }
        string server_version_string = www_version.text;
        remote_version_bytes = www_version.bytes;
        remote_version = ParseVersion(server_version_string);

        // A newer first number cannot be met by bundle downloads; the coroutine stops here without
        // setting isInitialize.
        if (local_version[0] < remote_version[0])
        {
            Debug.Log("Too Old!!!!Please Download this app again...");
            yield break;
        }
        // Read before Clear nulls AssetLoader.manifest; Clear unloads its bundle with false, so
        // this object stays usable for the hash comparison below.
        AssetBundleManifest local_manifest = AssetLoader.Instance().manifest;

        // Example: local {1,2,3} and remote {1,3,0} give 2 < 3, so an update is prepared; equal
        // versions go straight to isInitialize with isNeedUpdate false.
        if ((local_version[1] < remote_version[1]) || (local_version[2] < remote_version[2]))
        {
            AssetLoader.Instance().Clear();

            // The remote manifest bundle sits in the platform folder under a file named after the
            // platform, e.g. base/Android/Android for base/ and Android.
            string manifest_url = RealAssetBaseURL + PlatformName;				// A1、get assetbundle MANIFEST
            WWW www_manifest = new WWW(manifest_url);
            yield return www_manifest;																	// 下载并加载MANIFEST文件
            remoteBundle = www_manifest.assetBundle;
            if (!string.IsNullOrEmpty(www_manifest.error))
            {
                Debug.LogError("www.error is " + www_manifest.error);
                isInitialize = true;
                isComplete = true;
                yield break;
            }

            string info_url = RealAssetBaseURL + "file_info";
            WWW www_info = new WWW(info_url);
            yield return www_info;
            if (!string.IsNullOrEmpty(www_info.error))
            {
                Debug.LogError("www.error is " + www_info.error);
                isInitialize = true;
                isComplete = true;
                yield break;
            }
            AssetBundleManifest remote_manifest = remoteBundle.LoadAsset<AssetBundleManifest>("AssetBundleManifest");

            // The list maps each bundle name to its size; sizes of the bundles to fetch are summed
            // into DownloadSize.
            JsonData file_info = JsonMapper.ToObject(www_info.text);
            JsonData file_list = file_info["list"];

            string[] remote_bundle_list = remote_manifest.GetAllAssetBundles();		// A2、get all AssetBundle <remote end>
            remote_manifest_bytes = www_manifest.bytes;
            need_download_list = new string[remote_bundle_list.Length];
            int need_download_count = 0;
            foreach (string bundle_name in remote_bundle_list)
            {
                bool is_need_update = false;
                if (local_manifest == null)
                    is_need_update = true;
                else
                {
                    Hash128 local_hash = local_manifest.GetAssetBundleHash(bundle_name);
                    Hash128 remote_hash = remote_manifest.GetAssetBundleHash(bundle_name);
                    // An invalid local hash means the bundle is absent from the local manifest, so
                    // it counts as new.
                    if (!local_hash.isValid || local_hash != remote_hash)					// A3、check whether the asset bundle changed <compare to local AssetBundle>
                    {
                        is_need_update = true;
                    }
                }
                if (is_need_update)	//A4、if need , push into need_download_list			
                {
                    need_download_list[need_download_count] = bundle_name;
                    need_download_count++;
                    DownloadSize += (long)file_list[bundle_name];
                }
            }
            DownloadCount = need_download_count;
            // Set even when no bundle changed; then DownloadCount is 0 and DownloadRemoteAsset
            // only rewrites the manifest and version file.
            isNeedUpdate = true;
        }
        isInitialize = true;
    }

    public void StartUpdate()
    {
        StartCoroutine(DownloadRemoteAsset());
    }

    public void SkipUpdate()
    {
        isComplete = true;
    }

    private IEnumerator DownloadRemoteAsset()
    {
        updateTips("updating");
        isDownloading = true;
        int i;
        for (i = 0; i < DownloadCount; i++)
        {
            string file_name = need_download_list[i];
            // Each name from the remote manifest must resolve inside persistentDataPath before it
            // is used as a file path; a bad name or a failed download quits the app.
            if (!IsInsideFolder(Application.persistentDataPath, file_name))
            {
                Debug.LogError("Download Failed! Invalid file name " + file_name);
                Application.Quit();
                yield break;
            }
            string remote_url = RealAssetBaseURL + file_name;											// download AssetBundle one by one
            WWW www_file = new WWW(remote_url);
            DownloadIndex = i + 1;
            DownloadingFile = file_name;
            Debug.Log(string.Format("Start Download file {0} [{1}/{2}]", remote_url, DownloadIndex, DownloadCount));
            yield return www_file;																		// download the AssetBundle to local asset bundle directory
            if (!string.IsNullOrEmpty(www_file.error))
            {
                Debug.LogError("Download Failed! Error is " + www_file.error);
                Application.Quit();
                yield break;
            }
            AssetBundles.Utility.WriteFile(Application.persistentDataPath, file_name, www_file.bytes);	// A5 save the file to local asset bundle directory
            Debug.Log("Success");
        }

        string local_manifest_file_path = PlatformName;													// A6. write local manifest AssetBundle
        // Manifest and version are written only after all bundles succeed, so after an interrupted
        // update the old version file remains and the update is detected again on the next start.
        AssetBundles.Utility.WriteFile(Application.persistentDataPath, local_manifest_file_path, remote_manifest_bytes);

        AssetBundles.Utility.WriteFile(Application.persistentDataPath, version_file, remote_version_bytes);											 //写入文件版本信息
        GameInfo.Instance().game_version = remote_version;

        // Bundles loaded under the old manifest are destroyed with their objects before the remote
        // manifest bundle, already in memory, is installed.
        AssetLoader.Instance().ClearAllLoaded();
        bool result = AssetLoader.Instance().SetManifest(remoteBundle);
        Debug.Log("Load Remote Manifest: " + result);			// A7、get new AssetBundle
        isDownloading = false;
        isComplete = true;
    }

    public void SetAssetURL(string url)
    {
        AssetBaseURL = url;
        // E.g. "base/" on platform Android gives "base/Android/".
        RealAssetBaseURL = url + PlatformName + "/";
    }

    protected int[] ParseVersion(string version_content)
    {
        string[] ss = version_content.Split('.');
        int[] version = new int[ss.Length];
        for (int i = 0; i < ss.Length; i++)
        {
            // Convert.ToInt32 throws on any part that is not an integer.
            version[i] = System.Convert.ToInt32(ss[i]);
        }

        return version;
    }

    protected bool DownloadFile(string file_name)
    {
        if (!IsInsideFolder(Application.persistentDataPath, file_name))
        {
            Debug.LogError("Download Failed! Invalid file name " + file_name);
            return false;
        }
        string remote_url = RealAssetBaseURL + file_name;
        WWW www_file = new WWW(remote_url);
        Debug.Log("Start Download file " + remote_url);
        while (!www_file.isDone) System.Threading.Thread.Sleep(10);
        if (!string.IsNullOrEmpty(www_file.error))
        {
            Debug.LogError("Download Failed! Error is " + www_file.error);
            return false;
        }
        AssetBundles.Utility.WriteFile(Application.persistentDataPath, file_name, www_file.bytes);
        Debug.Log("Success");
        return true;
    }
    private static bool IsInsideFolder(string base_dir, string file_name)
    {
        if (string.IsNullOrEmpty(file_name))
            return false;
        try
        {
            char sep = System.IO.Path.DirectorySeparatorChar;
            // The base directory gets exactly one trailing separator, so a sibling such as data2
            // does not pass as being inside data.
            string root = System.IO.Path.GetFullPath(base_dir).TrimEnd(sep, System.IO.Path.AltDirectorySeparatorChar) + sep;
            // GetFullPath resolves ".." segments, so a name like "../x" ends outside the root and
            // fails; a rooted name replaces base_dir in Combine and fails the same way.
            string full = System.IO.Path.GetFullPath(System.IO.Path.Combine(base_dir, file_name));
            return full.StartsWith(root, StringComparison.Ordinal);
        }
        catch (Exception)
        {
            // Invalid path characters make GetFullPath throw, which is treated as outside the
            // folder.
            return false;
        }
    }

    //update ui text
    private void updateTips(string content)
    {
        int lang = MyObscuredPrefs.GetInt("language");
        LuaTable tipsTable = LuaManager.Instance().DoFile(TipFile) as LuaTable;
        // The Lua file returns a list of per-language tables keyed by tip name such as "checking";
        // the stored language index is offset by one because Lua lists start at 1.
        LuaTable selfTable = (LuaTable)tipsTable[lang + 1];
        string luaStr = (string)selfTable[content];
        TextTip.text = luaStr;
    }
}
