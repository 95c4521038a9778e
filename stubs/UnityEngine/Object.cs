// Stand-in for the engine's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// Transform): objects with components in a transform hierarchy, kept plain. The player loop that
// calls the scripts' messages is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string m_Name = "";
		internal bool destroyed;

		public virtual string name { get { return m_Name; } set { m_Name = value; } }

		internal virtual bool alive { get { return !destroyed; } }

		/// <summary>A missing or destroyed object tests false and equals null.</summary>
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && o.alive; }
		public static bool operator ==(Object a, Object b)
		{
			bool an = ReferenceEquals(a, null) || !a.alive, bn = ReferenceEquals(b, null) || !b.alive;
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		/// <summary>
		/// Equals is plain reference equality here, so a destroyed object's Equals(null) is false;
		/// in Unity, Equals uses the same null-or-destroyed test as ==.
		/// </summary>
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }
		/// <summary>
		/// Gives the bare name; Unity's ToString adds the type's name in parentheses after it.
		/// </summary>
		public override string ToString() { return name; }

		public static Object Instantiate(Object original) { return Cloner.Clone(original, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Cloner.Clone(original, position, rotation); }
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return Engine.Scene().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).Where(c => c).ToArray();
		}
		public static void Destroy(Object obj) { Destroy(obj, 0); }
		public static void Destroy(Object obj, float t) { if (obj) Engine.Destroy(obj, t); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool isAsset;
		bool m_Active = true;
		/// <summary>
		/// A plain field accepts any string here; Unity throws when a tag that is not defined in
		/// the project is set.
		/// </summary>
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			components.Add(new Transform { gameObject = this });
			Engine.Register(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return m_Active; } }
		public bool activeInHierarchy { get { return m_Active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
		internal bool inScene { get { return !destroyed && !transform.root.gameObject.isAsset; } }

		public void SetActive(bool value)
		{
			if (m_Active == value) {
				return;
			}
			bool was = activeInHierarchy;
			m_Active = value;
			Engine.ActiveChanged(this, was);
		}

		internal void SetActiveSilently(bool value) { m_Active = value; }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true)) {
				foreach (Type need in new[] { r.m_Type0, r.m_Type1, r.m_Type2 }) {
					if (need != null && GetComponent(need) == null) {
						AddComponent(need);
					}
				}
			}
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			Engine.Added(c);
			return c;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(c => type.IsInstanceOfType(c) && c.alive); }
		public T[] GetComponents<T>() { return components.Where(c => c is T && c.alive).Cast<T>().ToArray(); }
		public T GetComponentInChildren<T>() { return transform.GetComponentInChildren<T>(); }
		public T GetComponentInParent<T>() { return transform.GetComponentInParent<T>(); }

		public void SendMessage(string methodName) { SendMessage(methodName, null); }
		/// <summary>Calls the method on each active, enabled script of this object that has it.</summary>
		public void SendMessage(string methodName, object value)
		{
			if (!activeInHierarchy) {
				return;
			}
			// Unity also calls the method on disabled scripts of an active object, and by default
			// it logs an error when no script has the method; this stub skips disabled scripts and
			// never reports a missing receiver.
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList()) {
				if (b.isActiveAndEnabled) {
					Engine.Call(b, methodName, value);
				}
			}
		}

		/// <summary>
		/// Matches the whole name only; Unity's Find also accepts a slash-separated path through
		/// the hierarchy.
		/// </summary>
		public static GameObject Find(string name) { return Engine.Scene().FirstOrDefault(g => g.name == name && g.activeInHierarchy); }
		public static GameObject FindGameObjectWithTag(string tag) { return Engine.Scene().FirstOrDefault(g => g.tag == tag && g.activeInHierarchy); }
	}

	public class Component : Object
	{
		GameObject m_GameObject;

		public GameObject gameObject { get { return m_GameObject; } internal set { m_GameObject = value; } }
		public Transform transform { get { return m_GameObject.transform; } }
		public string tag { get { return m_GameObject.tag; } set { m_GameObject.tag = value; } }
		public override string name { get { return m_GameObject.name; } set { m_GameObject.name = value; } }
		internal override bool alive { get { return !destroyed && !m_GameObject.destroyed; } }

		/// <summary>Engine work done for this component each fixed step and each frame.</summary>
		internal virtual void FixedStep(float dt) { }
		internal virtual void FrameStep(float dt) { }

		public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return m_GameObject.GetComponent(type); }
		public T[] GetComponents<T>() { return m_GameObject.GetComponents<T>(); }
		public void SendMessage(string methodName, object value) { m_GameObject.SendMessage(methodName, value); }

		/// <summary>This object and then its active children, depth first.</summary>
		public T GetComponentInChildren<T>()
		{
			// The object's own component is returned even when the object is inactive; Unity
			// returns a component only from an active object.
			T c = GetComponent<T>();
			if (c != null) {
				return c;
			}
			foreach (Transform child in transform.children) {
				if (child.gameObject.activeInHierarchy && (c = child.GetComponentInChildren<T>()) != null) {
					return c;
				}
			}
			return default(T);
		}

		/// <summary>This object and then its parents.</summary>
		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; t != null; t = t.parent) {
				T c = t.GetComponent<T>();
				if (c != null) {
					return c;
				}
			}
			return default(T);
		}
	}

	public class Behaviour : Component
	{
		[SerializeField] bool m_Enabled = true;

		public bool enabled
		{
			get { return m_Enabled; }
			set
			{
				if (m_Enabled == value) {
					return;
				}
				m_Enabled = value;
				Engine.EnabledChanged(this);
			}
		}

		public bool isActiveAndEnabled { get { return m_Enabled && alive && gameObject.activeInHierarchy; } }
	}

	public enum Space { World, Self }

	public sealed class Transform : Component, IEnumerable
	{
		Transform m_Parent;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return m_Parent; }
			set { SetParent(value, true); }
		}

		public void SetParent(Transform p, bool worldPositionStays)
		{
			Vector3 pos = position;
			Quaternion rot = rotation;
			bool was = gameObject.activeInHierarchy;
			if (m_Parent != null) {
				m_Parent.children.Remove(this);
			}
			m_Parent = p;
			if (p != null) {
				p.children.Add(this);
			}
			if (worldPositionStays) {
				position = pos;
				rotation = rot;
			}
			Engine.ActiveChanged(gameObject, was);
		}

		public Transform root { get { return m_Parent == null ? this : m_Parent.root; } }
		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }

		public Vector3 lossyScale { get { return m_Parent == null ? localScale : Vector3.Scale(m_Parent.lossyScale, localScale); } }

		public Vector3 position
		{
			get { return m_Parent == null ? localPosition : m_Parent.TransformPoint(localPosition); }
			set { localPosition = m_Parent == null ? value : m_Parent.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return m_Parent == null ? localRotation : m_Parent.rotation * localRotation; }
			set { localRotation = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 s = lossyScale;
			Vector3 l = Quaternion.Inverse(rotation) * (p - position);
			return new Vector3(s.x == 0 ? 0 : l.x / s.x, s.y == 0 ? 0 : l.y / s.y, s.z == 0 ? 0 : l.z / s.z);
		}

		public void Translate(Vector3 translation) { Translate(translation, Space.Self); }
		public void Translate(Vector3 translation, Space relativeTo)
		{
			position += relativeTo == Space.World ? translation : rotation * translation;
		}

		/// <summary>A target at the object's own position leaves the rotation as it is.</summary>
		public void LookAt(Vector3 worldPosition) { LookAt(worldPosition, Vector3.up); }
		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			Vector3 d = worldPosition - position;
			if (d != Vector3.zero) {
				rotation = Quaternion.LookRotation(d, worldUp);
			}
		}
	}

	/// <summary>Instantiate: copies an object with its components and children. References that
	/// point inside the copied hierarchy are pointed at the copies, as the engine does.</summary>
	static class Cloner
	{
		public static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject src = original is Component ? ((Component)original).gameObject : (GameObject)original;
			var map = new Dictionary<Object, Object>();
			GameObject copy = Copy(src, map);
			copy.name = src.name + "(Clone)";
			if (position.HasValue) {
				copy.transform.position = position.Value;
				copy.transform.rotation = rotation.Value;
			}
			foreach (KeyValuePair<Object, Object> pair in map.ToList()) {
				if (pair.Key is Component && !(pair.Key is Transform)) {
					CopyFields(pair.Key, pair.Value, map);
				}
			}
			Engine.Instantiated(copy);
			return map[original];
		}

		static GameObject Copy(GameObject src, Dictionary<Object, Object> map)
		{
			var g = new GameObject(src.name) { tag = src.tag };
			g.SetActiveSilently(src.activeSelf);
			map[src] = g;
			map[src.transform] = g.transform;
			g.transform.localPosition = src.transform.localPosition;
			g.transform.localRotation = src.transform.localRotation;
			g.transform.localScale = src.transform.localScale;
			foreach (Component c in src.components.Skip(1)) {
				if (!c.destroyed) {
					Component n = (Component)Activator.CreateInstance(c.GetType());
					n.gameObject = g;
					g.components.Add(n);
					map[c] = n;
				}
			}
			foreach (Transform child in src.transform.children) {
				GameObject cg = Copy(child.gameObject, map);
				cg.transform.SetParent(g.transform, false);
			}
			return g;
		}

		/// <summary>Copies the fields the engine would save with the object: public ones and those
		/// marked SerializeField, lists and arrays as new lists and arrays.</summary>
		static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (f.IsInitOnly || (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) || f.IsDefined(typeof(NonSerializedAttribute), false)) {
						continue;
					}
					f.SetValue(to, Remap(f.GetValue(from), map));
				}
			}
		}

		static object Remap(object v, Dictionary<Object, Object> map)
		{
			Object o = v as Object;
			if (o != null) {
				return map.ContainsKey(o) ? map[o] : o;
			}
			if (v is Array) {
				Array a = (Array)((Array)v).Clone();
				for (int i = 0; i < a.Length; i++) {
					a.SetValue(Remap(a.GetValue(i), map), i);
				}
				return a;
			}
			if (v is IList && v.GetType().IsGenericType) {
				IList l = (IList)Activator.CreateInstance(v.GetType());
				foreach (object e in (IList)v) {
					l.Add(Remap(e, map));
				}
				return l;
			}
			// Any other reference value, such as an instance of a serializable class, is shared
			// with the original here; Unity's Instantiate gives the copy its own instance.
			return v;
		}
	}
}
