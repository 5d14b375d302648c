using UnityEngine;
using UnityEngine.UI;
using SLua;

[CustomLuaClass]
public class GetLanguage : MonoBehaviour {

	public string LuaDelegateName;

	void Start () {
		Init();
	}

	// Shows the string that the Lua global function named LuaDelegateName returns.
	public void Init () {
		GetComponent<Text>().text = (string)LuaManager.Instance().RunGlobalFunction(LuaDelegateName);
	}
}
