using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using SLua;

[CustomLuaClass]
public class SceneLoader : MonoBehaviour {

	public delegate void LoadSceneCallback();

	private static SceneLoader _instance;

	/// <summary>
	/// Lazily creates a persistent host, so loading survives the scene change it starts.
	/// </summary>
	public static SceneLoader Instance()
	{
		if (_instance == null)
		{
			var go = new GameObject ("SceneLoader");
			DontDestroyOnLoad (go);
			_instance = go.AddComponent<SceneLoader> ();
		}

		return _instance;
	}

	/// <summary>
	/// Loads the scene, runs task to its end (its yielded floats are the loading progress), waits
	/// wait_time seconds, then calls callback.
	/// </summary>
	public void LoadScene(string scene_name, LoadSceneCallback callback, IEnumerator task, float wait_time)
	{
		StartCoroutine (Load (scene_name, callback, task, wait_time));
	}

	IEnumerator Load(string scene_name, LoadSceneCallback callback, IEnumerator task, float wait_time)
	{
		SceneManager.LoadScene (scene_name);
		if (task != null)
			yield return StartCoroutine (task);

		yield return new WaitForSeconds (wait_time);
		if (callback != null)
			callback ();
	}
}
