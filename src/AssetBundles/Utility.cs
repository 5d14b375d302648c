using UnityEngine;
using System.IO;

namespace AssetBundles
{
	public class Utility
	{
		// The name is the server's folder for this platform and the name of its manifest bundle.
		public static string GetPlatformName()
		{
			switch (Application.platform)
			{
				case RuntimePlatform.Android:
					return "Android";
				case RuntimePlatform.IPhonePlayer:
					return "iOS";
				case RuntimePlatform.WindowsPlayer:
					return "Windows";
				case RuntimePlatform.OSXPlayer:
					return "OSX";
				default:
					return Application.platform.ToString();
			}
		}

		// Downloaded files in the persistent data folder come before the ones shipped in streaming assets.
		public static string GetAssetFilePath(string file_name)
		{
			string path = Path.Combine(Application.persistentDataPath, file_name);
			if (File.Exists(path))
				return path;
			path = Path.Combine(Application.streamingAssetsPath, file_name);
			if (File.Exists(path))
				return path;
			return null;
		}

		public static bool IsFileExist(string file_name)
		{
			return File.Exists(Path.Combine(Application.persistentDataPath, file_name));
		}

		// Replaces bytes with the whole file from the persistent data folder.
		public static void LoadFile(string file_name, ref byte[] bytes)
		{
			bytes = File.ReadAllBytes(Path.Combine(Application.persistentDataPath, file_name));
		}

		public static void WriteFile(string folder, string file_name, byte[] bytes)
		{
			string path = Path.Combine(folder, file_name);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllBytes(path, bytes);
		}
	}
}
