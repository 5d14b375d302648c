/*
 * Posts bug text as the form field "val" to ReportURL from one component that survives scene
 * loads, then logs the server's reply or the error. Instance() builds that host object when none
 * exists, and Start rebinds the static reference to a component placed in a scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class BugReport : MonoBehaviour {

	public	bool	valid;
	public	string	ReportURL;

	private static BugReport _instance;

	public static BugReport Instance()
	{
		if (_instance == null)
		{		
			var go = new GameObject ("BugReporter");
			DontDestroyOnLoad (go);
			_instance = go.AddComponent<BugReport> ();	
			_instance.valid = true;
			_instance.ReportURL = "http://203.0.113.10:9066/report";
		}

		return _instance;
	}

	void Start()
	{		
		_instance = this.GetComponent<BugReport>();

		DontDestroyOnLoad(this.gameObject);
	}
	
	public void ReportBug(string bug_content)
	{	
		// While valid is false, reports are dropped silently.
		if (valid) 
		{
			StartCoroutine (SendReport (bug_content));
		}	
	}

	IEnumerator SendReport(string bug_content)
	{
		WWWForm _wForm = new WWWForm ();

		_wForm.AddField ("val", bug_content);

		WWW postData = new WWW (ReportURL, _wForm);

		// The coroutine resumes only after the request finishes, so error and text are read once
		// the request is complete.
		yield return postData;

		if(postData.error != null) 
		{
			Debug.Log(postData.error);
		}
		else 
		{
			Debug.Log(postData.text);
		}	
	}
}
