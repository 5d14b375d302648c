/// <summary>
/// Binding for the DOTween wrappers. Every member is a static, called on the type table; overloads
/// are told apart by the number of arguments.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_DOTween : SLua.LuaObject {
	/// <summary>
	/// Static wrapper, so the arguments start at stack index 1 with no receiver object before them.
	/// It reads a GameObject and a Boolean and pushes true plus DOKill's return value.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DOKill_s(System.IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			System.Boolean a2;
			checkType(l,2,out a2);
			var ret=DOTween.DOKill(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			// DOKill is the only wrapper in this class that pushes a result; every other wrapper
			// pushes just the true flag and returns 1.
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DOMove_s(System.IntPtr l) {
		try {
			// lua_gettop gives how many arguments the Lua call passed, and that count alone picks
			// the overload; the argument types are not checked before the branch is chosen.
			int argc = SLua.LuaDLL.lua_gettop(l);
			// Five arguments: the fifth is a Lua function passed through as DOMove's fifth
			// argument, e.g. DOTween.DOMove(obj, pos, 0.5, false, fn).
			if(argc==5){
				UnityEngine.GameObject a1;
				checkType(l,1,out a1);
				UnityEngine.Vector3 a2;
				checkType(l,2,out a2);
				System.Single a3;
				checkType(l,3,out a3);
				System.Boolean a4;
				checkType(l,4,out a4);
				SLua.LuaFunction a5;
				checkType(l,5,out a5);
				DOTween.DOMove(a1,a2,a3,a4,a5);
				pushValue(l,true);
				// Only the true flag goes back to Lua, so the count is 1.
				return 1;
			}
			else if(argc==4){
				UnityEngine.GameObject a1;
				checkType(l,1,out a1);
				UnityEngine.Vector3 a2;
				checkType(l,2,out a2);
				System.Single a3;
				checkType(l,3,out a3);
				System.Boolean a4;
				checkType(l,4,out a4);
				DOTween.DOMove(a1,a2,a3,a4);
				pushValue(l,true);
				return 1;
			}
			// Any other count, e.g. a call with three arguments, reaches this throw, and the catch
			// below passes it to error like any other failure.
			throw new System.Exception("No matched override function DOMove to call");
		}
		catch(System.Exception e) {
			// error receives the exception from either branch's reads, from DOMove itself or from
			// the throw above, and its return value becomes the result count.
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DOLocalMove_s(System.IntPtr l) {
		try {
			int argc = SLua.LuaDLL.lua_gettop(l);
			// Same overload scheme as DOMove_s: five arguments include a Lua function, four leave
			// it out, and any other count throws.
			if(argc==5){
				UnityEngine.GameObject a1;
				checkType(l,1,out a1);
				UnityEngine.Vector3 a2;
				checkType(l,2,out a2);
				System.Single a3;
				checkType(l,3,out a3);
				System.Boolean a4;
				checkType(l,4,out a4);
				SLua.LuaFunction a5;
				checkType(l,5,out a5);
				DOTween.DOLocalMove(a1,a2,a3,a4,a5);
				pushValue(l,true);
				return 1;
			}
			else if(argc==4){
				UnityEngine.GameObject a1;
				checkType(l,1,out a1);
				UnityEngine.Vector3 a2;
				checkType(l,2,out a2);
				System.Single a3;
				checkType(l,3,out a3);
				System.Boolean a4;
				checkType(l,4,out a4);
				DOTween.DOLocalMove(a1,a2,a3,a4);
				pushValue(l,true);
				return 1;
			}
			throw new System.Exception("No matched override function DOLocalMove to call");
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// This wrapper accepts only one shape, so the argument count is not checked: five values, the
	/// last an Int32 read at index 5.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DOLocalMoveEase_s(System.IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			System.Boolean a4;
			checkType(l,4,out a4);
			System.Int32 a5;
			checkType(l,5,out a5);
			DOTween.DOLocalMoveEase(a1,a2,a3,a4,a5);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Like DOMove's five-argument form, but with an Int32 in place of the Boolean at index 4,
	/// followed by the Lua function at index 5.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DORotate_s(System.IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			System.Int32 a4;
			checkType(l,4,out a4);
			SLua.LuaFunction a5;
			checkType(l,5,out a5);
			DOTween.DORotate(a1,a2,a3,a4,a5);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same argument layout as DORotate_s, passed on to DOLocalRotate.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DOLocalRotate_s(System.IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			System.Int32 a4;
			checkType(l,4,out a4);
			SLua.LuaFunction a5;
			checkType(l,5,out a5);
			DOTween.DOLocalRotate(a1,a2,a3,a4,a5);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Overloads are chosen by count here too, one lower than DOMove: four arguments end with a Lua
	/// function, three stop after the Single at index 3.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DOScale_s(System.IntPtr l) {
		try {
			int argc = SLua.LuaDLL.lua_gettop(l);
			if(argc==4){
				UnityEngine.GameObject a1;
				checkType(l,1,out a1);
				UnityEngine.Vector3 a2;
				checkType(l,2,out a2);
				System.Single a3;
				checkType(l,3,out a3);
				// In the four-argument form the Lua function sits at index 4, right after the
				// Single.
				SLua.LuaFunction a4;
				checkType(l,4,out a4);
				DOTween.DOScale(a1,a2,a3,a4);
				pushValue(l,true);
				return 1;
			}
			else if(argc==3){
				UnityEngine.GameObject a1;
				checkType(l,1,out a1);
				UnityEngine.Vector3 a2;
				checkType(l,2,out a2);
				System.Single a3;
				checkType(l,3,out a3);
				DOTween.DOScale(a1,a2,a3);
				pushValue(l,true);
				return 1;
			}
			// Reached with any count other than three or four.
			throw new System.Exception("No matched override function DOScale to call");
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Has the same count as DOScale's four-argument form but takes an Int32 at index 4 instead of
	/// a Lua function, and it is registered under its own name.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DOScaleEase_s(System.IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			System.Int32 a4;
			checkType(l,4,out a4);
			DOTween.DOScaleEase(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Seven arguments in fixed order: GameObject, Vector3, Single, Int32, Single, Boolean and a
	/// Lua function, read from indexes 1 to 7.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DOJump_s(System.IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			System.Int32 a4;
			checkType(l,4,out a4);
			System.Single a5;
			checkType(l,5,out a5);
			System.Boolean a6;
			checkType(l,6,out a6);
			SLua.LuaFunction a7;
			checkType(l,7,out a7);
			DOTween.DOJump(a1,a2,a3,a4,a5,a6,a7);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same seven-argument layout as DOJump_s.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DOLocalJump_s(System.IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			System.Int32 a4;
			checkType(l,4,out a4);
			System.Single a5;
			checkType(l,5,out a5);
			System.Boolean a6;
			checkType(l,6,out a6);
			SLua.LuaFunction a7;
			checkType(l,7,out a7);
			DOTween.DOLocalJump(a1,a2,a3,a4,a5,a6,a7);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The shake wrappers read a Single at index 2 before the Vector3 at index 3, unlike the move
	/// and scale wrappers, where the Vector3 comes second.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DOShakeRotation_s(System.IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			UnityEngine.Vector3 a3;
			checkType(l,3,out a3);
			System.Int32 a4;
			checkType(l,4,out a4);
			System.Single a5;
			checkType(l,5,out a5);
			SLua.LuaFunction a6;
			checkType(l,6,out a6);
			DOTween.DOShakeRotation(a1,a2,a3,a4,a5,a6);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same layout as DOShakeRotation_s: GameObject, Single, Vector3, Int32, Single, then the Lua
	/// function.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DOShakePosition_s(System.IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			UnityEngine.Vector3 a3;
			checkType(l,3,out a3);
			System.Int32 a4;
			checkType(l,4,out a4);
			System.Single a5;
			checkType(l,5,out a5);
			SLua.LuaFunction a6;
			checkType(l,6,out a6);
			DOTween.DOShakePosition(a1,a2,a3,a4,a5,a6);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same six-argument layout as the other shake wrappers.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DOShakeScale_s(System.IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			UnityEngine.Vector3 a3;
			checkType(l,3,out a3);
			System.Int32 a4;
			checkType(l,4,out a4);
			System.Single a5;
			checkType(l,5,out a5);
			SLua.LuaFunction a6;
			checkType(l,6,out a6);
			DOTween.DOShakeScale(a1,a2,a3,a4,a5,a6);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The first argument is a SpriteRenderer rather than a GameObject, followed by a Color at
	/// index 2, a Single at index 3 and the Lua function.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DOSpriteColor_s(System.IntPtr l) {
		try {
			UnityEngine.SpriteRenderer a1;
			checkType(l,1,out a1);
			UnityEngine.Color a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			SLua.LuaFunction a4;
			checkType(l,4,out a4);
			DOTween.DOSpriteColor(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Takes two Singles at indexes 2 and 3 where DOSpriteColor_s takes a Color and a Single.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DOSpriteFade_s(System.IntPtr l) {
		try {
			UnityEngine.SpriteRenderer a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			SLua.LuaFunction a4;
			checkType(l,4,out a4);
			DOTween.DOSpriteFade(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same layout as DOSpriteColor_s, but the target is a UI Image.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DOImageColor_s(System.IntPtr l) {
		try {
			UnityEngine.UI.Image a1;
			checkType(l,1,out a1);
			UnityEngine.Color a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			SLua.LuaFunction a4;
			checkType(l,4,out a4);
			DOTween.DOImageColor(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same layout as DOSpriteFade_s, with a UI Image as the target.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DOImageFade_s(System.IntPtr l) {
		try {
			UnityEngine.UI.Image a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			SLua.LuaFunction a4;
			checkType(l,4,out a4);
			DOTween.DOImageFade(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The only wrapper here that reads an enum: checkEnum turns the value at index 5 into a
	/// ScrambleMode, between a Boolean at index 4 and a String at index 6.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DOText_s(System.IntPtr l) {
		try {
			UnityEngine.UI.Text a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			System.Boolean a4;
			checkType(l,4,out a4);
			DG.Tweening.ScrambleMode a5;
			checkEnum(l,5,out a5);
			System.String a6;
			checkType(l,6,out a6);
			SLua.LuaFunction a7;
			checkType(l,7,out a7);
			DOTween.DOText(a1,a2,a3,a4,a5,a6,a7);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Targets a Slider: two Singles, a Boolean, then the Lua function at index 5.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DOValue_s(System.IntPtr l) {
		try {
			UnityEngine.UI.Slider a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			System.Boolean a4;
			checkType(l,4,out a4);
			SLua.LuaFunction a5;
			checkType(l,5,out a5);
			DOTween.DOValue(a1,a2,a3,a4,a5);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Fills the DOTween type table with each wrapper above, then builds its metatable with no
	/// parent type; a wrapper left out of this list is not added to the table.
	/// </summary>
	[UnityEngine.Scripting.Preserve]
	static public void reg(System.IntPtr l) {
		getTypeTable(l,"DOTween");
		addMember(l,DOKill_s);
		addMember(l,DOMove_s);
		addMember(l,DOLocalMove_s);
		addMember(l,DOLocalMoveEase_s);
		addMember(l,DORotate_s);
		addMember(l,DOLocalRotate_s);
		addMember(l,DOScale_s);
		addMember(l,DOScaleEase_s);
		addMember(l,DOJump_s);
		addMember(l,DOLocalJump_s);
		addMember(l,DOShakeRotation_s);
		addMember(l,DOShakePosition_s);
		addMember(l,DOShakeScale_s);
		addMember(l,DOSpriteColor_s);
		addMember(l,DOSpriteFade_s);
		addMember(l,DOImageColor_s);
		addMember(l,DOImageFade_s);
		addMember(l,DOText_s);
		addMember(l,DOValue_s);
		createTypeMetatable(l,null, typeof(DOTween));
	}
}
