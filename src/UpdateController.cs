/*
 * Drives the startup update screen: Update polls a GameUpdater each frame and, once it reports
 * completion, asks SceneLoader once to load the main scene with the Lua boot coroutine and
 * StartGame. Until then it opens a confirmation panel when an update is needed, shows download
 * progress, or tells the updater to skip. Yes hides the panel and starts the update; No quits.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.UI;
using SLua;

public class UpdateController : MonoBehaviour {

	public GameObject UpdateObj;
	public GameObject Panel;
	public string TipFile;
	
	public Text DownloadText;
	public Text TextTip;
	public Button BtnYes;
	public Text TextYes;
	public Button BtnNo;
	public Text TextNo;
	
	private GameUpdater updater;
	private int DownloadIndex = -1;
	private bool is_alive = true;
	// Use this for initialization
	void Start () {
		updater = UpdateObj.GetComponent<GameUpdater>();

		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		BtnYes.onClick.AddListener(delegate(){
			Panel.SetActive(false);
			updater.StartUpdate();
		});
		
		BtnNo.onClick.AddListener(() => {
			Application.Quit();
		});
	}

	private void StartGame(){
		LuaManager.Instance().RunGlobalFunction("StartGame");
	}

	/// <summary>
	/// Lua is started with game_main before any Bootstrap function runs; bundles and Bootstrap
	/// steps follow in order, with a rising number from 0.1 to 1.0 yielded between them.
	/// </summary>
	private IEnumerator loadLuaScript(){
		LuaManager.Instance().Start("game_main");
		yield return 0.1f;
		LuaManager.Instance().RunGlobalTableFunction("Bootstrap", "LoadScript");
		
		yield return 0.3f;
        ResourceLoader.LoadBundle("atlas.ab");

		yield return 0.35f;
		ResourceLoader.LoadBundle("font.ab");
		ResourceLoader.LoadBundle("sound/effect.ab");

		yield return 0.60f;

		yield return 0.75f;
		LuaManager.Instance().RunGlobalTableFunction("Bootstrap", "LoadMusic");

		yield return 0.8f;
		LuaManager.Instance().RunGlobalTableFunction("Bootstrap", "LoadGM");

		yield return 0.85f;
		LuaManager.Instance().RunGlobalTableFunction("Bootstrap", "LoadBattleGO");

		yield return 0.90f;
		LuaManager.Instance().RunGlobalTableFunction("Bootstrap", "LoadSystemGO");
		yield return 0.95f;
		LuaManager.Instance().RunGlobalTableFunction("Bootstrap", "InitSystemUI");
		
		yield return 1.0f;
	}

	void Update () {
		if( !is_alive ) return;
		if( !updater.isInitialize ) return;
		if( updater.isComplete ){
			// Cleared before the load call so later frames return at the top and the load is
			// requested only once.
			is_alive = false;
			SceneLoader.Instance().LoadScene("main", StartGame, loadLuaScript(), 0.2f);
		}else{
			if(updater.isNeedUpdate){
				if(!Panel.activeSelf && !updater.isDownloading){
					OpenPanel();
				}
				
				if(updater.isDownloading){
					// The text is rebuilt only when the updater's file index changes.
					if(DownloadIndex != updater.DownloadIndex){
						DownloadText.enabled = true;
						DownloadText.text = string.Format("正在下载{0}  {1}/{2}", updater.DownloadingFile, updater.DownloadIndex, updater.DownloadCount);
						DownloadIndex = updater.DownloadIndex;
					}
				}
			}else{
				updater.SkipUpdate();
			}
		}
	}

	private void OpenPanel(){
		int language_index = MyObscuredPrefs.GetInt("language");
		LuaTable tip_data = LuaManager.Instance().DoFile(TipFile) as LuaTable;
		// The saved language index starts at 0 while the Lua table starts at 1, so index 0 selects
		// tip_data[1].
		LuaTable tip_table = (LuaTable)tip_data[language_index + 1];

		string tip = (string)tip_table["tip"];
		// The cast binds before the division, so this is integer division: a DownloadSize of 5000
		// shows as 4.
		TextTip.text = string.Format(tip, (int)updater.DownloadSize / 1024);
		
		string yes = (string)tip_table["yes"];
		TextYes.text = yes;
		
		string no = (string)tip_table["no"];
		TextNo.text = no;

		Panel.SetActive(true);
	}
}
