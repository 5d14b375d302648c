using UnityEngine;

/// <summary>
/// Ints kept in PlayerPrefs under an obscured key, XORed with a mask made from the crypto key and, once
/// locked, from this device's id, so a value copied to another device reads back wrong.
/// </summary>
[SLua.CustomLuaClass]
public class MyObscuredPrefs
{
	static string cryptoKey = "";
	static string deviceId = "";

	public static void SetCryptoKey(string key)
	{
		cryptoKey = key;
	}

	public static void SetLockToDevice()
	{
		deviceId = SystemInfo.deviceUniqueIdentifier;
	}

	// An unset key reads back the mask itself, so it gives 0.
	public static int GetInt(string key)
	{
		int mask = Hash(cryptoKey + deviceId);
		return PlayerPrefs.GetInt(StoredKey(key), mask) ^ mask;
	}

	public static void SetInt(string key, int value)
	{
		PlayerPrefs.SetInt(StoredKey(key), value ^ Hash(cryptoKey + deviceId));
	}

	static string StoredKey(string key)
	{
		return Hash(key + deviceId).ToString("x8");
	}

	static int Hash(string text)
	{
		int hash = 17;
		foreach (char c in text)
			hash = hash * 31 + c;
		return hash;
	}
}
