// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform, RectTransform). Not Unity: only what the game calls, run by Host's frame loop.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string _name = "";
		public virtual string name { get { return _name; } set { _name = value; } }

		static bool Dead(Object o) { return (object)o == null || o.destroyed; }
		public static implicit operator bool(Object o) { return !Dead(o); }
		public static bool operator ==(Object a, Object b) { return Dead(a) || Dead(b) ? Dead(a) && Dead(b) : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object other ? this == other : o == null && Dead(this); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { if (obj) Host.destroys.Add((Time.time + t, obj)); }
		public static void DontDestroyOnLoad(Object target)
		{
			if (target is Component c) target = c.gameObject;
			if (target is GameObject go) go.keepOnLoad = true;
		}

		public static Object Instantiate(Object original)
		{
			// Only GameObjects can be cloned in this stub: a Component argument fails this cast,
			// whereas Unity's Instantiate also takes a component and returns the matching
			// component on the new copy.
			var source = (GameObject)original;
			GameObject copy = Clone(source, null);
			copy.name = source.name + "(Clone)";
			return copy;
		}

		static GameObject Clone(GameObject source, Transform parent)
		{
			var copy = new GameObject(source.name);
			copy.activeSelf = source.activeSelf;
			Transform st = source.transform;
			if (st is RectTransform rt) copy.AddComponent<RectTransform>().sizeDelta = rt.sizeDelta;
			copy.transform.localPosition = st.localPosition;
			copy.transform.localRotation = st.localRotation;
			copy.transform.localScale = st.localScale;
			if (parent != null) copy.transform.SetParent(parent, false);
			foreach (Component c in source.components)
				if (!(c is Transform)) copy.Attach(c.CloneFor(copy));
			foreach (Transform child in st.children)
				Clone(child.gameObject, copy.transform);
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keepOnLoad;
		public bool activeSelf { get; internal set; } = true;
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Host.objects.Add(this);
		}

		public bool activeInHierarchy { get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive(bool value)
		{
			activeSelf = value;
			Wake();
		}

		/// <summary>Awake runs once the object is active in the hierarchy, as in Unity.</summary>
		void Wake()
		{
			if (!activeInHierarchy) return;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour mb && !mb.awoken) { mb.awoken = true; Host.Call(mb, "Awake"); }
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Wake();
		}

		public T AddComponent<T>() where T : Component
		{
			T c = (T)Activator.CreateInstance(typeof(T), true);
			if (c is RectTransform rt) { ReplaceTransform(rt); return c; }
			if ((c is UI.Graphic || c is UI.Selectable) && !(transform is RectTransform)) ReplaceTransform(new RectTransform());
			Attach(c);
			return c;
		}

		internal void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			Wake();
		}

		void ReplaceTransform(RectTransform rt)
		{
			Transform old = transform;
			rt.gameObject = this;
			rt.localPosition = old.localPosition;
			rt.localRotation = old.localRotation;
			rt.localScale = old.localScale;
			rt.parentT = old.parentT;
			if (old.parentT != null) old.parentT.children[old.parentT.children.IndexOf(old)] = rt;
			rt.children.AddRange(old.children);
			foreach (Transform child in rt.children) child.parentT = rt;
			components[components.IndexOf(old)] = rt;
			transform = rt;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T t) return t;
			return default(T);
		}

		/// <summary>
		/// Matches the whole name exactly; unlike Unity, a name containing slashes is not walked as
		/// a path through the hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Host.objects)
				if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour mb) Host.Call(mb, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		/// <summary>
		/// Copies fields shallowly, so a cloned component still points at the same objects as the
		/// original, including ones inside the source hierarchy; Unity remaps such references to
		/// the matching objects in the clone.
		/// </summary>
		internal virtual Component CloneFor(GameObject go) { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field here: changing it calls no OnEnable or OnDisable, as Unity's enabled
		/// property does.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartCoroutine(this, routine); }
		public void Invoke(string methodName, float time) { Host.invokes.Add((Time.time + time, this, methodName)); }
		internal override Component CloneFor(GameObject go) { var c = (MonoBehaviour)base.CloneFor(go); c.awoken = c.started = false; return c; }
	}

	public class Transform : Component
	{
		internal Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent { get { return parentT; } }
		public Vector3 lossyScale { get { return parentT == null ? localScale : Vector3.Scale(parentT.lossyScale, localScale); } }
		public Vector3 position
		{
			get { return parentT == null ? localPosition : parentT.rotation * Vector3.Scale(parentT.lossyScale, localPosition) + parentT.position; }
			set { localPosition = parentT == null ? value : Vector3.Scale(Inverse(parentT.lossyScale), Quaternion.Inverse(parentT.rotation) * (value - parentT.position)); }
		}
		public Quaternion rotation
		{
			get { return parentT == null ? localRotation : parentT.rotation * localRotation; }
			set { localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }

		static Vector3 Inverse(Vector3 s) { return new Vector3(1f / s.x, 1f / s.y, 1f / s.z); }

		public void SetParent(Transform p, bool worldPositionStays)
		{
			Vector3 pos = position, scale = lossyScale;
			Quaternion rot = rotation;
			if (parentT != null) parentT.children.Remove(this);
			parentT = p;
			if (p != null) p.children.Add(this);
			if (!worldPositionStays) return;
			position = pos;
			rotation = rot;
			localScale = p == null ? scale : Vector3.Scale(scale, Inverse(p.lossyScale));
		}

		/// <summary>
		/// Searches direct children only, by exact name; Unity's Transform.Find also follows
		/// slash-separated paths to deeper descendants.
		/// </summary>
		public Transform Find(string n) { return children.Find(c => c.gameObject.name == n && !c.destroyed); }
		public void SetAsLastSibling() { if (parentT != null) { parentT.children.Remove(this); parentT.children.Add(this); } }
		public void Rotate(float xAngle, float yAngle, float zAngle) { localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle); }
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
	}
}
