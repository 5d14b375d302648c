/// <summary>
/// Registers MyTalkingData for Lua with no members, naming MonoBehaviour as its parent type.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_MyTalkingData : SLua.LuaObject {
	[UnityEngine.Scripting.Preserve]
	static public void reg(System.IntPtr l) {
		getTypeTable(l,"MyTalkingData");
		createTypeMetatable(l,null, typeof(MyTalkingData),typeof(UnityEngine.MonoBehaviour));
	}
}
