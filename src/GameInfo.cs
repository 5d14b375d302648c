/*
 * Keeps one lazily created GameInfo whose version digits are appended, with no separators, to the
 * SDK version.
 */
using UnityEngine;

[SLua.CustomLuaClass]
public class GameInfo {
    static GameInfo _instance;
    public int[] game_version;

    GameInfo(){

    }

    public static GameInfo Instance(){
        if (_instance == null) {
            _instance = new GameInfo ();
        }
        return _instance;
    }

    public string GetVersionString(){
        string tmp_version = string.Empty;
        for (int i = 0; i < game_version.Length; i ++) {
            if(i>0)
                tmp_version += "" + game_version[i];
            else
                tmp_version += "" + game_version[i];
        }
        // For game_version {1,0,3} the loop yields "103", so the result is the SDK version
        // followed by ".103"; game_version must be assigned before this call.
        return CommonSDK.Instance.getVersion() + "." + tmp_version;
    }
}
