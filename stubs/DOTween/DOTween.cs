// Stand-in for DOTween (DG.Tweening): a small tween engine with only the shortcuts the game calls. Tweens
// advance each frame by Time.deltaTime through a component of their own, reach their end values exactly,
// then call OnComplete. Ease, RotateMode and ScrambleMode keep DOTween's numbering.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
	public enum Ease
	{
		Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic,
		InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint, InExpo, OutExpo, InOutExpo, InCirc, OutCirc, InOutCirc,
		InElastic, OutElastic, InOutElastic, InBack, OutBack, InOutBack, InBounce, OutBounce, InOutBounce,
		Flash, InFlash, OutFlash, InOutFlash, INTERNAL_Zero, INTERNAL_Custom
	}
	public enum RotateMode { Fast, FastBeyond360, WorldAxisAdd, LocalAxisAdd }
	public enum ScrambleMode { None, All, Uppercase, Lowercase, Numerals, Custom }
	public delegate void TweenCallback();

	public class Tween
	{
		internal Component target;
		internal float duration, elapsed;
		internal Ease ease = Ease.OutQuad;
		internal Action<float> apply;
		internal TweenCallback onComplete;

		internal void Complete()
		{
			apply(1f);
			onComplete?.Invoke();
		}
	}
	public sealed class Tweener : Tween { }
	/// <summary>
	/// Here a Sequence is one tween with nothing to append, join or insert, unlike DOTween's
	/// Sequence, which chains tweens.
	/// </summary>
	public sealed class Sequence : Tween { }

	/// <summary>
	/// Only OnComplete and SetEase exist in this stub; DOTween's own class also has SetDelay,
	/// SetLoops, SetId and more.
	/// </summary>
	public static class TweenSettingsExtensions
	{
		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
		public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
	}

	/// <summary>Advances every tween once a frame.</summary>
	public class DOTweenComponent : MonoBehaviour
	{
		static DOTweenComponent runner;
		static readonly List<Tween> tweens = new List<Tween>();

		internal static T Add<T>(T t, Component target, float duration, Action<float> apply) where T : Tween
		{
			if (!runner)
			{
				var go = new GameObject("[DOTween]");
				DontDestroyOnLoad(go);
				runner = go.AddComponent<DOTweenComponent>();
			}
			t.target = target;
			t.duration = duration;
			t.apply = apply;
			tweens.Add(t);
			return t;
		}

		void Update()
		{
			foreach (Tween t in tweens.ToArray())
			{
				if (!tweens.Contains(t)) continue;
				if (!t.target) { tweens.Remove(t); continue; }
				t.elapsed += Time.deltaTime;
				float k = t.duration <= 0f ? 1f : Math.Min(1f, t.elapsed / t.duration);
				if (k < 1f) { t.apply(Evaluate(t.ease, k)); continue; }
				tweens.Remove(t);
				t.Complete();
			}
		}

		internal static int Kill(Component target, bool complete)
		{
			List<Tween> killed = tweens.FindAll(t => t.target == target);
			foreach (Tween t in killed)
			{
				tweens.Remove(t);
				if (complete) t.Complete();
			}
			return killed.Count;
		}

		static float Evaluate(Ease e, float t)
		{
			// Flash, InFlash, OutFlash and InOutFlash run linear in this stub, unlike DOTween,
			// which gives them flashing curves.
			if (e <= Ease.Linear || e > Ease.InOutBounce) return t;
			int family = ((int)e - 2) / 3, kind = ((int)e - 2) % 3;
			double r = kind == 0 ? In(family, t) : kind == 1 ? 1 - In(family, 1 - t) : t < 0.5 ? In(family, 2 * t) / 2 : 1 - In(family, 2 - 2 * t) / 2;
			return (float)r;
		}

		/// <summary>The ease-in curve of each family, in DOTween's order: Sine, Quad, Cubic, Quart, Quint, Expo, Circ, Elastic, Back, Bounce.</summary>
		static double In(int family, double x)
		{
			switch (family)
			{
				case 0: return 1 - Math.Cos(x * Math.PI / 2);
				case 1: case 2: case 3: case 4: return Math.Pow(x, family + 1);
				case 5: return x == 0 ? 0 : Math.Pow(2, 10 * (x - 1));
				case 6: return 1 - Math.Sqrt(1 - x * x);
				case 7: return x == 0 ? 0 : -Math.Pow(2, 10 * (x - 1)) * Math.Sin((x - 1.075) * 2 * Math.PI / 0.3);
				case 8: return x * x * (2.70158 * x - 1.70158);
				default: return 1 - OutBounce(1 - x);
			}
		}

		static double OutBounce(double x)
		{
			if (x < 1 / 2.75) return 7.5625 * x * x;
			if (x < 2 / 2.75) { x -= 1.5 / 2.75; return 7.5625 * x * x + 0.75; }
			if (x < 2.5 / 2.75) { x -= 2.25 / 2.75; return 7.5625 * x * x + 0.9375; }
			x -= 2.625 / 2.75;
			return 7.5625 * x * x + 0.984375;
		}
	}

	public static class ShortcutExtensions
	{
		static readonly System.Random random = new System.Random();

		static Tweener To(Component target, float duration, Action<float> apply) { return DOTweenComponent.Add(new Tweener(), target, duration, apply); }
		static Vector3 Lerp(Vector3 a, Vector3 b, float k) { return k == 1f ? b : a + (b - a) * k; }
		static float Lerp(float a, float b, float k) { return k == 1f ? b : a + (b - a) * k; }
		static Color Lerp(Color a, Color b, float k) { return k == 1f ? b : new Color(Lerp(a.r, b.r, k), Lerp(a.g, b.g, k), Lerp(a.b, b.b, k), Lerp(a.a, b.a, k)); }
		static Vector3 Snap(Vector3 v, bool snapping) { return snapping ? new Vector3((float)Math.Round(v.x), (float)Math.Round(v.y), (float)Math.Round(v.z)) : v; }
		static float Wrap(float a) { a %= 360f; return a > 180f ? a - 360f : a < -180f ? a + 360f : a; }

		static Vector3 RotateEnd(Vector3 from, Vector3 to, RotateMode mode)
		{
			// Both add modes add the Euler angles here, unlike DOTween, which turns WorldAxisAdd
			// about world axes and LocalAxisAdd about local ones.
			if (mode >= RotateMode.WorldAxisAdd) return from + to;
			if (mode == RotateMode.FastBeyond360) return to;
			return from + new Vector3(Wrap(to.x - from.x), Wrap(to.y - from.y), Wrap(to.z - from.z));
		}

		static Vector3 Shake(Vector3 strength, float k)
		{
			if (k >= 1f) return Vector3.zero;
			var dir = new Vector3((float)random.NextDouble() * 2 - 1, (float)random.NextDouble() * 2 - 1, (float)random.NextDouble() * 2 - 1);
			return Vector3.Scale(strength, dir) * (1f - k);
		}

		public static int DOKill(this Component target, bool complete) { return DOTweenComponent.Kill(target, complete); }

		public static Tweener DOMove(this Transform t, Vector3 endValue, float duration, bool snapping)
		{
			Vector3 from = t.position;
			return To(t, duration, k => t.position = Snap(Lerp(from, endValue, k), snapping));
		}

		public static Tweener DOLocalMove(this Transform t, Vector3 endValue, float duration, bool snapping)
		{
			Vector3 from = t.localPosition;
			return To(t, duration, k => t.localPosition = Snap(Lerp(from, endValue, k), snapping));
		}

		public static Tweener DORotate(this Transform t, Vector3 endValue, float duration, RotateMode mode)
		{
			Vector3 from = t.eulerAngles, end = RotateEnd(from, endValue, mode);
			return To(t, duration, k => t.rotation = Quaternion.Euler(Lerp(from, end, k)));
		}

		public static Tweener DOLocalRotate(this Transform t, Vector3 endValue, float duration, RotateMode mode)
		{
			Vector3 from = t.localEulerAngles, end = RotateEnd(from, endValue, mode);
			return To(t, duration, k => t.localRotation = Quaternion.Euler(Lerp(from, end, k)));
		}

		public static Tweener DOScale(this Transform t, Vector3 endValue, float duration)
		{
			Vector3 from = t.localScale;
			return To(t, duration, k => t.localScale = Lerp(from, endValue, k));
		}

		static Sequence Jump(Transform t, bool local, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping)
		{
			Vector3 from = local ? t.localPosition : t.position;
			var s = new Sequence { ease = Ease.Linear };
			return DOTweenComponent.Add(s, t, duration, k =>
			{
				Vector3 p = Lerp(from, endValue, k);
				if (k < 1f) p.y += jumpPower * (float)Math.Abs(Math.Sin(k * numJumps * Math.PI));
				if (local) t.localPosition = Snap(p, snapping); else t.position = Snap(p, snapping);
			});
		}

		public static Sequence DOJump(this Transform t, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping)
		{
			return Jump(t, false, endValue, jumpPower, numJumps, duration, snapping);
		}

		public static Sequence DOLocalJump(this Transform t, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping)
		{
			return Jump(t, true, endValue, jumpPower, numJumps, duration, snapping);
		}

		/// <summary>
		/// vibrato and randomness are ignored by all three shakes here, and a new random offset is
		/// drawn each frame, unlike DOTween, where they set how often and how randomly it shakes.
		/// </summary>
		public static Tweener DOShakeRotation(this Transform t, float duration, Vector3 strength, int vibrato, float randomness)
		{
			Quaternion from = t.localRotation;
			return To(t, duration, k => t.localRotation = k >= 1f ? from : from * Quaternion.Euler(Shake(strength, k)));
		}

		public static Tweener DOShakePosition(this Transform t, float duration, Vector3 strength, int vibrato, float randomness, bool snapping)
		{
			Vector3 from = t.localPosition;
			return To(t, duration, k => t.localPosition = Snap(from + Shake(strength, k), snapping));
		}

		public static Tweener DOShakeScale(this Transform t, float duration, Vector3 strength, int vibrato, float randomness)
		{
			Vector3 from = t.localScale;
			return To(t, duration, k => t.localScale = from + Shake(strength, k));
		}

		static Tweener ColorTo(Component target, Func<Color> get, Action<Color> set, Color endValue, float duration)
		{
			Color from = get();
			return To(target, duration, k => set(Lerp(from, endValue, k)));
		}

		static Tweener FadeTo(Component target, Func<Color> get, Action<Color> set, float endValue, float duration)
		{
			float from = get().a;
			return To(target, duration, k => { Color c = get(); c.a = Lerp(from, endValue, k); set(c); });
		}

		public static Tweener DOColor(this SpriteRenderer target, Color endValue, float duration) { return ColorTo(target, () => target.color, c => target.color = c, endValue, duration); }
		public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration) { return FadeTo(target, () => target.color, c => target.color = c, endValue, duration); }
		public static Tweener DOColor(this Image target, Color endValue, float duration) { return ColorTo(target, () => target.color, c => target.color = c, endValue, duration); }
		public static Tweener DOFade(this Image target, float endValue, float duration) { return FadeTo(target, () => target.color, c => target.color = c, endValue, duration); }

		/// <summary>Reveals endValue a character at a time; the rest shows scrambled characters, or the old text when not scrambling.</summary>
		public static Tweener DOText(this Text target, string endValue, float duration, bool richTextEnabled, ScrambleMode scrambleMode, string scrambleChars)
		{
			// richTextEnabled is not read, so tags in endValue appear a character at a time,
			// unlike DOTween, which keeps rich-text tags whole when it is true.
			string from = target.text;
			string chars = scrambleMode == ScrambleMode.Custom ? scrambleChars
				: scrambleMode == ScrambleMode.Uppercase ? "ABCDEFGHIJKLMNOPQRSTUVWXYZ"
				: scrambleMode == ScrambleMode.Lowercase ? "abcdefghijklmnopqrstuvwxyz"
				: scrambleMode == ScrambleMode.Numerals ? "0123456789"
				: "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
			return To(target, duration, k =>
			{
				int shown = k >= 1f ? endValue.Length : (int)(endValue.Length * k);
				var sb = new StringBuilder(endValue.Substring(0, shown));
				if (scrambleMode == ScrambleMode.None) { if (from.Length > shown) sb.Append(from.Substring(shown)); }
				else for (int i = shown; i < endValue.Length; i++) sb.Append(chars[random.Next(chars.Length)]);
				target.text = sb.ToString();
			});
		}

		public static Tweener DOValue(this Slider target, float endValue, float duration, bool snapping)
		{
			float from = target.value;
			return To(target, duration, k => target.value = snapping ? (float)Math.Round(Lerp(from, endValue, k)) : Lerp(from, endValue, k));
		}
	}
}
