// Stand-in for Unity's asset bundles and downloads (AssetBundle, AssetBundleManifest, Hash128, WWW, WWWForm).
//
// The stand-in's bundle format: a zip archive whose entry names are asset paths (for example
// "Assets/PackRes/js/game_main.bytes"); each entry's bytes are that asset, loaded as a TextAsset.
// A manifest bundle holds an entry named "AssetBundleManifest": UTF-8 text, one line per bundle,
// "<bundle name> <hash> [<dependency> ...]" separated by single spaces.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class AssetBundle : Object
	{
		Dictionary<string, byte[]> entries = new Dictionary<string, byte[]>();

		public static AssetBundle LoadFromFile(string path) { return File.Exists(path) ? FromBytes(File.ReadAllBytes(path)) : null; }

		internal static AssetBundle FromBytes(byte[] data)
		{
			try
			{
				var bundle = new AssetBundle();
				using (var zip = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read))
					foreach (ZipArchiveEntry e in zip.Entries)
					{
						var ms = new MemoryStream();
						using (Stream s = e.Open()) s.CopyTo(ms);
						bundle.entries[e.FullName] = ms.ToArray();
					}
				return bundle;
			}
			catch (InvalidDataException) { return null; }
		}

		public T LoadAsset<T>(string name) where T : Object { return LoadAsset(name, typeof(T)) as T; }
		public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
		public Object LoadAsset(string name, Type type)
		{
			if (!entries.TryGetValue(name, out byte[] data)) return null;
			Object asset = name == "AssetBundleManifest" ? new AssetBundleManifest(Encoding.UTF8.GetString(data)) : new TextAsset(data);
			return type.IsInstanceOfType(asset) ? asset : null;
		}

		public void Unload(bool unloadAllLoadedObjects) { entries = new Dictionary<string, byte[]>(); }
	}

	public class AssetBundleManifest : Object
	{
		readonly Dictionary<string, string[]> lines = new Dictionary<string, string[]>();

		internal AssetBundleManifest(string text)
		{
			foreach (string line in text.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
			{
				string[] parts = line.Split(' ');
				lines[parts[0]] = parts;
			}
		}

		public string[] GetAllAssetBundles() { return new List<string>(lines.Keys).ToArray(); }
		public Hash128 GetAssetBundleHash(string assetBundleName) { return lines.TryGetValue(assetBundleName, out string[] p) ? new Hash128(p[1]) : new Hash128(); }

		public string[] GetAllDependencies(string assetBundleName)
		{
			var all = new List<string>();
			AddDependencies(assetBundleName, all);
			all.Remove(assetBundleName);
			return all.ToArray();
		}

		void AddDependencies(string name, List<string> all)
		{
			if (!lines.TryGetValue(name, out string[] p)) return;
			for (int i = 2; i < p.Length; i++)
				if (!all.Contains(p[i])) { all.Add(p[i]); AddDependencies(p[i], all); }
		}
	}

	public struct Hash128
	{
		readonly string value;
		public Hash128(string hex) { value = hex; }
		public bool isValid { get { return !string.IsNullOrEmpty(value) && value.Trim('0').Length > 0; } }
		public static bool operator ==(Hash128 a, Hash128 b) { return a.value == b.value; }
		public static bool operator !=(Hash128 a, Hash128 b) { return a.value != b.value; }
		public override bool Equals(object o) { return o is Hash128 h && h == this; }
		public override int GetHashCode() { return (value ?? "").GetHashCode(); }
	}

	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
	}

	/// <summary>A real HTTP GET, or a form POST, run off the main thread; a coroutine yielding it waits until isDone.</summary>
	public class WWW
	{
		static readonly HttpClient client = new HttpClient();
		volatile bool done;
		byte[] data = new byte[0];
		string failure;

		public WWW(string url) : this(url, null) { }
		public WWW(string url, WWWForm form)
		{
			Task.Run(async () =>
			{
				try
				{
					HttpResponseMessage response = form == null ? await client.GetAsync(url) : await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
					data = await response.Content.ReadAsByteArrayAsync();
					if (!response.IsSuccessStatusCode) failure = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
				catch (Exception e) { failure = e.Message; }
				done = true;
			});
		}

		public bool isDone { get { return done; } }
		public string error { get { return failure; } }
		public byte[] bytes { get { return data; } }
		public string text { get { return Encoding.UTF8.GetString(data); } }
		public AssetBundle assetBundle { get { return AssetBundle.FromBytes(data); } }
	}
}
