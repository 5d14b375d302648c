/// <summary>
/// Exposes a SceneLoader's LoadScene and the static Instance to Lua, registering SceneLoader with
/// MonoBehaviour as its parent type.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_SceneLoader : SLua.LuaObject {
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int LoadScene(System.IntPtr l) {
		try {
			// LoadScene is an instance member, so the SceneLoader is at index 1 and its four
			// arguments sit at indexes 2 to 5.
			SceneLoader self=(SceneLoader)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			SceneLoader.LoadSceneCallback a2;
			// The third value has to become a LoadSceneCallback delegate, so it is read with
			// checkDelegate instead of checkType.
			checkDelegate(l,3,out a2);
			System.Collections.IEnumerator a3;
			checkType(l,4,out a3);
			System.Single a4;
			checkType(l,5,out a4);
			self.LoadScene(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Instance_s(System.IntPtr l) {
		try {
			var ret=SceneLoader.Instance();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(System.IntPtr l) {
		getTypeTable(l,"SceneLoader");
		addMember(l,LoadScene);
		addMember(l,Instance_s);
		createTypeMetatable(l,null, typeof(SceneLoader),typeof(UnityEngine.MonoBehaviour));
	}
}
