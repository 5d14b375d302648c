/// <summary>
/// Registers SoundClip for Lua without members, with MonoBehaviour as parent type.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_SoundClip : SLua.LuaObject {
	[UnityEngine.Scripting.Preserve]
	static public void reg(System.IntPtr l) {
		getTypeTable(l,"SoundClip");
		createTypeMetatable(l,null, typeof(SoundClip),typeof(UnityEngine.MonoBehaviour));
	}
}
