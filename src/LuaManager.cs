/*
 * Wraps one SLua server behind a lazily created singleton. The constructor hooks a script loader
 * and an error handler into the main Lua state and creates a global __ERROR_LIST table that the
 * handler appends to. Start runs only once; it starts the main script and then looks up the global
 * GameLoop, which LuaLoop calls on each invocation. FireEvent forwards a game object and arguments
 * to LuaEvent.FireEvent when that table exists.
 */
using UnityEngine;
using SLua;

public class LuaManager {
    LuaSvr _lua_svr;
    LuaFunction _main_func;
    LuaFunction _loop_func;
    static LuaManager _instance;
    bool isStart;

    LuaManager(){
        _lua_svr = new LuaSvr ();
        LuaSvr.mainState.loaderDelegate += LuaLoader;
        LuaSvr.mainState.errorDelegate += ErrorReport;
        LuaTable global = LuaSvr.mainState ["_G"] as LuaTable;
        global ["__ERROR_LIST"] = new LuaTable (LuaSvr.mainState);
    }

    static byte[] LuaLoader(string script_path){
        // A module name such as "ui.main" becomes "ui/main" and is read from the "js.ab" bundle as
        // Assets/PackRes/js/ui/main.bytes.
        string tmp_path = script_path.Replace ('.', '/');
        TextAsset script_text = null;
        string real_path = "Assets/PackRes/js/" + tmp_path;
        //加载
        script_text = AssetLoader.Instance().GetAsset<TextAsset>("js.ab",real_path+".bytes");
        // A missing asset yields null rather than bytes.
        if (script_text == null)
            return null;
        
        return script_text.bytes;
    }

    public static LuaManager Instance(){
        if (_instance == null) {
            _instance = new LuaManager ();
        }
        return _instance;
    }

    public object GetGlobal(string name){
        return LuaSvr.mainState [name];
    }

    public object RunGlobalFunction(string name){
        return LuaSvr.mainState.run (name);
    }

    public object RunGlobalTableFunction(string table_name, string name){
        LuaTable script_table = GetGlobal (table_name) as LuaTable;
        // table_name must name a global table holding a function under name; neither lookup is
        // null-checked.
        LuaFunction func = (LuaFunction)script_table [name];
        return func.call ();
    }

    public void FireEvent(GameObject game_object, params object[] args){
        LuaTable script_table = GetGlobal ("LuaEvent") as LuaTable;
        if (script_table != null) {
            LuaFunction func = (LuaFunction)script_table ["FireEvent"];
            object[] func_args = new object[args.Length+2];
            int index = 0;
            // LuaEvent goes first as self, then the game object, then the caller's arguments, each
            // as its own Lua argument.
            func_args [index++] = script_table;
            func_args [index++] = game_object;
            foreach (var arg in args) {
                func_args [index++] = arg;
            }
            func.call (func_args);
        }
    }

    public void ErrorReport(string error_msg){
        LuaTable error_list = GetGlobal ("__ERROR_LIST") as LuaTable;
        BugReport.Instance().ReportBug (error_msg);
        // Lua arrays start at 1, so length()+1 appends: the first error lands at index 1, stored
        // as a timestamp, a newline, then the message.
        error_list [error_list.length () + 1] = System.DateTime.Now.ToString () + "\n" + error_msg;
        BuglyAgent.ReportException ("LuaError", "error_msg", error_msg);
    }

    public object DoFile(string file_path){
        return LuaSvr.mainState.doFile (file_path);
    }

    public void Start(string main_script_path){
        if (isStart) {
            Debug.LogError ("Repeat call!!");
            return;
        }
        _lua_svr.init (null, () => {
            _lua_svr.start(main_script_path);
            // GameLoop is read only after the main script has run, so LuaLoop does nothing until
            // this callback has set _loop_func.
            _loop_func = (LuaFunction)LuaSvr.mainState["GameLoop"];
            }, LuaSvrFlag.LSF_DEBUG);
        isStart = true;
    }

    public void LuaLoop(){
        if (_loop_func == null)
            return;
        _loop_func.call ();
    }

    public void StepGC(){
        // Runs one incremental collection step with step size 2048 instead of a full collection.
        LuaSvr.mainState.collectgarbage (LuaGCOptions.LUA_GCSTEP, 2048);
    }
}
