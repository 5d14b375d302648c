// Stand-in for the Unity components, UI (UnityEngine.UI), events (UnityEngine.Events, UnityEngine.EventSystems)
// and Android bridge (AndroidJavaObject/AndroidJavaClass) that the game uses. Nothing is rendered: each keeps
// the values the game sets, for the host and the tests to read.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class CanvasRenderer : Component
	{
		float alpha = 1f;
		public void SetAlpha(float value) { alpha = value; }
		public float GetAlpha() { return alpha; }
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
	}

	public class SpriteRenderer : Component
	{
		public Color color = Color.white;
	}

	public class Sprite : Object { }

	public class Camera : Behaviour
	{
		public delegate void CameraCallback(Camera cam);
	}

	public struct Keyframe
	{
		public float time, value;
		public Keyframe(float time, float value) { this.time = time; this.value = value; }
	}

	public class AnimationCurve
	{
		public Keyframe[] keys;
		public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }
	}

	public class LineRenderer : Component
	{
		Vector3[] positions = new Vector3[0];
		public int positionCount { get { return positions.Length; } set { Array.Resize(ref positions, value); } }
		public void SetPosition(int index, Vector3 position) { positions[index] = position; }
		public Vector3 GetPosition(int index) { return positions[index]; }
		public AnimationCurve widthCurve = new AnimationCurve();
		public Color startColor = Color.white, endColor = Color.white;
	}

	public static class RectTransformUtility
	{
		/// <summary>Casts a ray along +z from the screen point onto the rectangle's plane (no camera projection).</summary>
		public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
		{
			Vector3 normal = rect.rotation * Vector3.forward, origin = screenPoint;
			float facing = Vector3.Dot(normal, Vector3.forward);
			worldPoint = Vector3.zero;
			if (Math.Abs(facing) < 1e-6f) return false;
			worldPoint = origin + Vector3.forward * (Vector3.Dot(normal, rect.position - origin) / facing);
			return true;
		}
	}

	/// <summary>Reaches the C# class whose full name is the Java class name, by reflection.</summary>
	public class AndroidJavaObject
	{
		readonly Type type;
		readonly object instance;

		public AndroidJavaObject(string className, params object[] args)
		{
			type = Find(className);
			instance = Activator.CreateInstance(type, Array.ConvertAll(args, Unwrap));
		}
		internal AndroidJavaObject(Type type, object instance) { this.type = type; this.instance = instance; }

		protected static Type Find(string className)
		{
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
				if (a.GetType(className) is Type t) return t;
			throw new TypeLoadException("java class not found: " + className);
		}

		static object Unwrap(object o) { return o is AndroidJavaObject j ? j.instance : o; }

		public T GetStatic<T>(string fieldName)
		{
			object value = type.GetField(fieldName, BindingFlags.Public | BindingFlags.Static).GetValue(null);
			if (typeof(T) == typeof(AndroidJavaObject) && !(value is AndroidJavaObject)) value = new AndroidJavaObject(value.GetType(), value);
			return (T)value;
		}

		public void Call(string methodName, params object[] args) { Invoke(methodName, args); }
		public T Call<T>(string methodName, params object[] args) { return (T)Invoke(methodName, args); }

		object Invoke(string methodName, object[] args)
		{
			foreach (MethodInfo m in type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
				if (m.Name == methodName && m.GetParameters().Length == args.Length)
					return m.Invoke(m.IsStatic ? null : instance, Array.ConvertAll(args, Unwrap));
			throw new MissingMethodException(type.FullName, methodName);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(Find(className), null) { }
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();
		public void AddListener(UnityAction call) { listeners.Add(call); }
		public void Invoke() { foreach (UnityAction a in listeners.ToArray()) a(); }
	}
}

namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		public Color color { get; set; } = Color.white;
		public RectTransform rectTransform { get { return (RectTransform)transform; } }
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Image : Graphic { }

	public class Selectable : MonoBehaviour
	{
		public bool interactable = true;
		public Graphic targetGraphic;
	}

	public class Button : Selectable
	{
		public class ButtonClickedEvent : Events.UnityEvent { }
		public ButtonClickedEvent onClick = new ButtonClickedEvent();
	}

	public class Slider : Selectable
	{
		public float value;
	}

	public class InputField : Selectable
	{
		public delegate char OnValidateInput(string text, int charIndex, char addedChar);
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
		public Vector2 position;
		public Camera pressEventCamera;
	}

	public interface IBeginDragHandler { void OnBeginDrag(PointerEventData eventData); }
	public interface IDragHandler { void OnDrag(PointerEventData eventData); }
	public interface IEndDragHandler { void OnEndDrag(PointerEventData eventData); }
}
