// Job 10: the DOTween wrappers called from Lua through Lua_DOTween.
using SLua;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TweenTests
{
	/// <summary>
	/// The object is stored in objs under its own name, so Lua reaches it as objs.&lt;name&gt;.
	/// </summary>
	static GameObject Obj(LuaTable objs, string name)
	{
		var go = new GameObject(name);
		objs[name] = go;
		return go;
	}

	/// <summary>
	/// Same as Obj, but adds a component of type T and stores that component in place of the
	/// GameObject.
	/// </summary>
	static T Comp<T>(LuaTable objs, string name) where T : Component
	{
		T c = new GameObject(name).AddComponent<T>();
		objs[name] = c;
		return c;
	}

	[Fact]
	public void EachWrapperTweensItsTargetOverItsDurationThenCallsBack()
	{
		Game.Fresh();
		var objs = new LuaTable(LuaSvr.mainState);
		Game.Set("objs", objs);
		GameObject move = Obj(objs, "move"), localMove = Obj(objs, "local_move"), rotate = Obj(objs, "rotate"), localRotate = Obj(objs, "local_rotate");
		GameObject scale = Obj(objs, "scale"), jump = Obj(objs, "jump"), localJump = Obj(objs, "local_jump");
		GameObject shakeRotation = Obj(objs, "shake_rotation"), shakePosition = Obj(objs, "shake_position"), shakeScale = Obj(objs, "shake_scale");
		shakePosition.transform.localPosition = new Vector3(1, 1, 1);
		var sprite = Comp<SpriteRenderer>(objs, "sprite");
		var spriteFade = Comp<SpriteRenderer>(objs, "sprite_fade");
		var image = Comp<Image>(objs, "image");
		var imageFade = Comp<Image>(objs, "image_fade");
		var text = Comp<Text>(objs, "text");
		var slider = Comp<Slider>(objs, "slider");
		// Every wrapper gets a 0.4-second duration and a callback that appends its name to done,
		// so #done counts the finished tweens.
		Game.Lua("""
			done = {}
			local function cb(name) return function() done[#done + 1] = name end end
			DOTween.DOMove(objs.move, Vector3(1, 2, 3), 0.4, false, cb("move"))
			DOTween.DOLocalMove(objs.local_move, Vector3(4, 5, 6), 0.4, false, cb("local_move"))
			DOTween.DORotate(objs.rotate, Vector3(0, 0, 90), 0.4, 0, cb("rotate"))
			DOTween.DOLocalRotate(objs.local_rotate, Vector3(0, 45, 0), 0.4, 0, cb("local_rotate"))
			DOTween.DOScale(objs.scale, Vector3(2, 2, 2), 0.4, cb("scale"))
			DOTween.DOJump(objs.jump, Vector3(3, 0, 0), 2, 1, 0.4, false, cb("jump"))
			DOTween.DOLocalJump(objs.local_jump, Vector3(0, 0, 3), 2, 2, 0.4, false, cb("local_jump"))
			DOTween.DOShakeRotation(objs.shake_rotation, 0.4, Vector3(10, 10, 10), 10, 90, cb("shake_rotation"))
			DOTween.DOShakePosition(objs.shake_position, 0.4, Vector3(1, 1, 1), 10, 90, cb("shake_position"))
			DOTween.DOShakeScale(objs.shake_scale, 0.4, Vector3(1, 1, 1), 10, 90, cb("shake_scale"))
			DOTween.DOSpriteColor(objs.sprite, Color(1, 0, 0, 1), 0.4, cb("sprite_color"))
			DOTween.DOSpriteFade(objs.sprite_fade, 0, 0.4, cb("sprite_fade"))
			DOTween.DOImageColor(objs.image, Color(0, 1, 0, 1), 0.4, cb("image_color"))
			DOTween.DOImageFade(objs.image_fade, 0.5, 0.4, cb("image_fade"))
			DOTween.DOText(objs.text, "hello", 0.4, false, 0, "", cb("text"))
			DOTween.DOValue(objs.slider, 0.75, 0.4, false, cb("value"))
			""");
		// Partway through, no tween has called back yet and move's z sits between its start and
		// end.
		Game.Frames(10);
		Assert.Equal(0.0, Game.Lua("return #done"));
		Assert.InRange(move.transform.position.z, 0.1f, 2.9f);
		// The jump power of 2 lifts y above 0.5 mid-tween, even though the end point has y = 0.
		Assert.True(jump.transform.position.y > 0.5f);

		// After 12 more frames all 16 tweens have finished, and each target is exactly at its end
		// value.
		Game.Frames(12);
		Assert.Equal(16.0, Game.Lua("return #done"));
		Assert.Equal(new Vector3(1, 2, 3), move.transform.position);
		Assert.Equal(new Vector3(4, 5, 6), localMove.transform.localPosition);
		Assert.Equal(90f, rotate.transform.eulerAngles.z, 3);
		Assert.Equal(45f, localRotate.transform.localEulerAngles.y, 3);
		Assert.Equal(new Vector3(2, 2, 2), scale.transform.localScale);
		Assert.Equal(new Vector3(3, 0, 0), jump.transform.position);
		Assert.Equal(new Vector3(0, 0, 3), localJump.transform.localPosition);
		// Shakes end back at their starting values: identity rotation, the (1, 1, 1) position set
		// earlier, and unit scale.
		Assert.Equal(Quaternion.identity, shakeRotation.transform.localRotation);
		Assert.Equal(new Vector3(1, 1, 1), shakePosition.transform.localPosition);
		Assert.Equal(Vector3.one, shakeScale.transform.localScale);
		Assert.Equal(new Color(1, 0, 0, 1), sprite.color);
		Assert.Equal(0f, spriteFade.color.a);
		Assert.Equal(new Color(0, 1, 0, 1), image.color);
		Assert.Equal(0.5f, imageFade.color.a);
		Assert.Equal("hello", text.text);
		Assert.Equal(0.75f, slider.value);
	}

	[Fact]
	public void DOKillCountsAndCompletesAndEaseNumbersFollowDOTween()
	{
		Game.Fresh();
		var objs = new LuaTable(LuaSvr.mainState);
		Game.Set("objs", objs);
		GameObject kill = Obj(objs, "kill"), stop = Obj(objs, "stop"), ease = Obj(objs, "ease"), back = Obj(objs, "back");
		// DOKill with true completes both tweens on kill and returns 2. It runs the move callback,
		// so kill lands at (5, 0, 0) with scale 3.
		Assert.Equal(2.0, Game.Lua("""
			done = {}
			DOTween.DOMove(objs.kill, Vector3(5, 0, 0), 1, false, function() done[#done + 1] = "kill" end)
			DOTween.DOScale(objs.kill, Vector3(3, 3, 3), 1)
			return DOTween.DOKill(objs.kill, true)
			"""));
		Assert.Equal("kill", Game.Lua("return table.concat(done)"));
		Assert.Equal(new Vector3(5, 0, 0), kill.transform.position);
		Assert.Equal(new Vector3(3, 3, 3), kill.transform.localScale);

		// DOKill with false stops the one tween in place and returns 1. Even 60 frames later, stop
		// stays at zero and its callback never runs.
		Assert.Equal(1.0, Game.Lua("DOTween.DOMove(objs.stop, Vector3(5, 0, 0), 1, false, function() done[#done + 1] = 'stop' end) return DOTween.DOKill(objs.stop, false)"));
		Game.Frames(60);
		Assert.Equal(Vector3.zero, stop.transform.position);
		Assert.Equal("kill", Game.Lua("return table.concat(done)"));

		// The last argument is a DOTween ease number. Back's x passes its end value of 1, reaching
		// about 1.0877 after 25 frames, and settles at exactly 1 once the second is over.
		Game.Lua("DOTween.DOLocalMoveEase(objs.ease, Vector3(4, 0, 0), 1, false, 5) DOTween.DOLocalMoveEase(objs.back, Vector3(1, 0, 0), 1, false, 27)");
		Game.Frames(25);
		Assert.Equal(1f, ease.transform.localPosition.x, 1);
		Assert.Equal(1.0877f, back.transform.localPosition.x, 2);
		Game.Frames(30);
		Assert.Equal(1f, back.transform.localPosition.x);
	}
}
