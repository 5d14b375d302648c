// Stand-in for Unity's engine services the game calls: Application, Debug, Input, Screen, Resources,
// TextAsset, PlayerPrefs, SystemInfo. Values Unity would read off the device are settings the host fills in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXPlayer = 1, WindowsPlayer = 2, IPhonePlayer = 8, Android = 11 }

	public static class Application
	{
		/// <summary>Folders the host sets, as the device would give them.</summary>
		public static string persistentDataPath, streamingAssetsPath;
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static void Quit() { Host.QuitRequested = true; Debug.Log("Application.Quit"); }
		public static void OpenURL(string url) { Host.OpenedURLs.Add(url); Debug.Log("Application.OpenURL " + url); }
		public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);
	}

	public class Logger
	{
		public bool logEnabled = true;
	}

	public static class Debug
	{
		public static readonly Logger logger = new Logger();
		public static void Log(object message) { if (logger.logEnabled) Console.WriteLine(message); }
		public static void LogError(object message) { if (logger.logEnabled) Console.Error.WriteLine(message); }
	}

	public static class Input
	{
		public static bool GetMouseButtonDown(int button) { return Host.MouseButtonDown == button; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int sleepTimeout = -2;
	}

	public static class SystemInfo
	{
		/// <summary>The device's id: a setting of the stand-in.</summary>
		public static string deviceUniqueIdentifier = "stand-in-device";
	}

	public class TextAsset : Object
	{
		public byte[] bytes { get; private set; }
		public string text { get { return Encoding.UTF8.GetString(bytes); } }
		public TextAsset(byte[] bytes) { this.bytes = bytes; }
	}

	public static class Resources
	{
		/// <summary>Reads Resources/&lt;path&gt;.* next to the program as a TextAsset.</summary>
		public static Object Load(string path)
		{
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
			if (!Directory.Exists(dir)) return null;
			foreach (string file in Directory.GetFiles(dir, Path.GetFileName(path) + ".*"))
				return new TextAsset(File.ReadAllBytes(file));
			return null;
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key, int defaultValue) { return ints.TryGetValue(key, out int v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { ints[key] = value; }
	}
}

namespace UnityEngine.Scripting
{
	public class PreserveAttribute : Attribute { }
}

namespace UnityEngine.Networking
{
	static class NamespacePresent { }
}

namespace UnityEngine.Profiling
{
	static class NamespacePresent { }
}
