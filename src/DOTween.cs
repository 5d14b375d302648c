/*
 * Gives Lua static wrappers over DG.Tweening shortcut tweens. Each one starts a tween on a
 * GameObject's transform or on a sprite, image, text or slider component. Overloads that take a
 * LuaFunction attach an OnComplete that calls it with no arguments; the others start the tween and
 * return nothing. Integer parameters are cast straight to DOTween's Ease and RotateMode enums.
 */
using UnityEngine;
using DG.Tweening;
using SLua;

[CustomLuaClass]
public class DOTween
{
	public DOTween ()
	{
	}

	public static int DOKill(GameObject go, bool complete)
	{
		// Returns how many tweens were killed; complete true jumps them to their end values first.
		// Only tweens whose target is the transform are affected, so the color, fade, text and
		// slider tweens below, which target their components, keep running.
		return go.transform.DOKill(complete);
	}

	// 运动到目标
	public static void DOMove(GameObject go, Vector3 to, float duration, bool snapping, LuaFunction call_back) {
		// The Lua callback runs only when the tween completes. A tween killed without completing
		// never calls it.
		go.transform.DOMove (to, duration, snapping).OnComplete(() => {
			call_back.call();
		});
	}

	public static void DOMove(GameObject go, Vector3 to, float duration, bool snapping) {
		// The overloads without a callback start the tween and give Lua no way to learn when it
		// ends.
		go.transform.DOMove (to, duration, snapping);
	}

	public static void DOLocalMove(GameObject go, Vector3 to, float duration, bool snapping, LuaFunction call_back) {
		go.transform.DOLocalMove(to, duration, snapping).OnComplete(()=>{
			call_back.call();
		});	
	}

	public static void DOLocalMove(GameObject go, Vector3 to, float duration, bool snapping) {
		go.transform.DOLocalMove(to, duration, snapping);	
	}
	
	public static void DOLocalMoveEase(GameObject go, Vector3 to, float duration, bool snapping, int easeType) {
		DG.Tweening.Tweener tweener = go.transform.DOLocalMove(to, duration, snapping);
		// easeType is cast to Ease unchecked, so Lua must pass the underlying value of the wanted
		// Ease member.
		tweener.SetEase((Ease)easeType);
	}

	// 旋转角度到目标
	public static void DORotate(GameObject go, Vector3 to, float duration, int mode, LuaFunction call_back) {
		// mode is cast to RotateMode, so Lua passes that enum's underlying value.
		go.transform.DORotate(to, duration, (RotateMode)mode).OnComplete(()=>{
			call_back.call();
		});		
	}

	// 旋转角度到目标
	public static void DOLocalRotate(GameObject go, Vector3 to, float duration, int mode, LuaFunction call_back) {
		go.transform.DOLocalRotate(to, duration, (RotateMode)mode).OnComplete(()=>{
			call_back.call();
		});		
	}

	// 缩放比例到目标
	public static void DOScale(GameObject go, Vector3 to, float duration, LuaFunction call_back) {
		go.transform.DOScale(to, duration).OnComplete(()=>{
			call_back.call();
		});
	}

	// 缩放比例到目标
	public static void DOScale(GameObject go, Vector3 to, float duration) {
		go.transform.DOScale(to, duration);
	}
	
	// 缩放比例到目标
	public static void DOScaleEase(GameObject go, Vector3 to, float duration, int easeType) {
		// The same unchecked cast to Ease as in DOLocalMoveEase.
		go.transform.DOScale(to, duration).SetEase((Ease)easeType);
	}

	// 跳跃到目标
	public static void DOJump(GameObject go, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping, LuaFunction call_back) {
		// Makes numJumps arcs of height jumpPower that end at endValue after duration seconds, in
		// world space.
		go.transform.DOJump(endValue, jumpPower, numJumps, duration, snapping).OnComplete(()=>{
			call_back.call();
		});		
	}

	// 跳跃到目标
	public static void DOLocalJump(GameObject go, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping, LuaFunction call_back) {
		// The same as DOJump, but endValue is in the parent's local space.
		go.transform.DOLocalJump(endValue, jumpPower, numJumps, duration, snapping).OnComplete(()=>{
			call_back.call();
		});	
	}

	// 震动旋转
	public static void DOShakeRotation(GameObject go, float duration, Vector3 strength, int vibrato, float randomness, LuaFunction call_back) {
		go.transform.DOShakeRotation (duration, strength, vibrato, randomness).OnComplete(()=>{
			call_back.call();
		});
	}

	// 震动位置
	public static void DOShakePosition(GameObject go, float duration, Vector3 strength, int vibrato, float randomness, LuaFunction call_back) {
		// The trailing false is the snapping argument, so shaken positions are not rounded to
		// whole units.
		go.transform.DOShakePosition (duration, strength, vibrato, randomness, false).OnComplete(()=>{
			call_back.call();
		});
	}

	// 震动缩放
	public static void DOShakeScale(GameObject go, float duration, Vector3 strength, int vibrato, float randomness, LuaFunction call_back) {
		go.transform.DOShakeScale (duration, strength, vibrato, randomness).OnComplete(()=>{
			call_back.call();
		});
	}

	// 色彩渐变
	public static void DOSpriteColor(SpriteRenderer target, Color to, float duration, LuaFunction call_back) {
		// Tweens the SpriteRenderer's color; DOSpriteFade changes only its alpha.
		target.DOColor(to, duration).OnComplete(()=>{
			call_back.call();
		});
	}
	
	// 透明渐变
	public static void DOSpriteFade(SpriteRenderer target, float to, float duration, LuaFunction call_back) {
		target.DOFade(to, duration).OnComplete(()=>{
			call_back.call();
		});
	}

	// 色彩渐变
	public static void DOImageColor(UnityEngine.UI.Image image, Color to, float duration, LuaFunction call_back) {
		image.DOColor(to, duration).OnComplete(()=>{
			call_back.call();
		});
	}

	// 透明渐变
	public static void DOImageFade(UnityEngine.UI.Image image, float to, float duration, LuaFunction call_back) {
		image.DOFade(to, duration).OnComplete(()=>{
			call_back.call();
		});
	}

	// 文字渐变
	public static void DOText(UnityEngine.UI.Text text, string to, float duration, bool richTextEnabled, ScrambleMode scrambleMode, string scrambleChars, LuaFunction call_back) {
		// Types to into the Text over duration; scrambleChars supplies the characters used when
		// scrambleMode asks for custom ones.
		text.DOText(to, duration, richTextEnabled, scrambleMode, scrambleChars).OnComplete(()=>{
			call_back.call();
		});
	}

	// 滑动条数值渐变
	public static void DOValue(UnityEngine.UI.Slider slider, float to, float duration, bool snapping, LuaFunction call_back) {
		// Tweens the slider's value; snapping rounds each step to a whole number.
		slider.DOValue(to, duration, snapping).OnComplete(()=>{
			call_back.call();
		});
	}
}
