// Stand-in for Unity's engine (not Unity): the object model (Object, Component, Behaviour, MonoBehaviour, GameObject).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value; } }

		internal virtual bool IsAlive { get { return !destroyed; } }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || !o.IsAlive; }

		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }

		public override bool Equals(object other)
		{
			Object o = other as Object;
			if (o == null && other != null) return false;
			return this == o;
		}
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		internal Object ShallowCopy() { return (Object)MemberwiseClone(); }

		public static Object Instantiate(Object original) { return Cloner.Clone(original, false, Vector3.zero, Quaternion.identity); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Cloner.Clone(original, true, position, rotation); }

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in Engine.objects)
			{
				if (!go.IsAlive || go.asset || !go.activeInHierarchy) continue;
				foreach (Component c in go.comps)
					if (type.IsInstanceOfType(c)) return c;
			}
			return null;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			if (go == null && target is Component) go = ((Component)target).gameObject;
			if (go == null) return;
			while (go.transform.parentT != null) go = go.transform.parentT.go;
			go.keep = true;
		}

		public static void Destroy(Object obj) { if (obj) Engine.pendingDestroys.Add(obj); }
		public static void DestroyImmediate(Object obj) { Engine.DestroyNow(obj); }
	}

	public class Component : Object
	{
		internal GameObject go;

		public override string name { get { return go != null ? go.name : base.name; } set { if (go != null) go.name = value; else base.name = value; } }
		internal override bool IsAlive { get { return !destroyed && go != null; } }

		public Transform transform { get { return go != null ? go.transform : null; } }
		public GameObject gameObject { get { return go; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }

		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public Component GetComponent(Type type) { return go.GetComponent(type); }
		public Component GetComponent(string type) { return go.GetComponent(type); }

		// Unity 4 shortcuts.
		public Camera camera { get { return go.GetComponent<Camera>(); } }
		public Collider collider { get { return go.GetComponent<Collider>(); } }
	}

	public class Behaviour : Component
	{
		internal bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				MonoBehaviour mb = this as MonoBehaviour;
				// Turning a behaviour off calls nothing in this stub, so OnDisable is never sent.
				// Unity calls OnDisable when an enabled behaviour on an active object is disabled.
				if (value && mb != null) Engine.BehaviourEnabled(mb);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCo(this, routine, null); }
		public Coroutine StartCoroutine(string methodName) { return StartNamed(methodName, false, null); }
		public Coroutine StartCoroutine(string methodName, object value) { return StartNamed(methodName, true, value); }

		Coroutine StartNamed(string methodName, bool hasArg, object value)
		{
			MethodInfo m = Messages.Find(GetType(), methodName, hasArg);
			if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
			{
				Engine.Log("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			if (!go.activeInHierarchy) return Engine.StartCo(this, null, methodName);
			object r;
			try { r = m.Invoke(this, m.GetParameters().Length == 1 ? new object[] { value } : null); }
			catch (TargetInvocationException e) { Engine.LogException(e.InnerException); return null; }
			return Engine.StartCo(this, (IEnumerator)r, methodName);
		}

		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine c in Engine.coroutines)
				if (c.owner == (object)this && c.name == methodName) c.done = true;
		}

		public void StopAllCoroutines() { Engine.StopCoroutines(this); }

		public static void print(object message) { Engine.Log(message == null ? "Null" : message.ToString()); }
	}

	public sealed class GameObject : Object
	{
		internal List<Component> comps = new List<Component>();
		internal Transform tf;
		internal bool activeSelfFlag = true;
		internal bool asset, keep;
		string tagName = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool withTransform)
		{
			this.name = name;
			Engine.objects.Add(this);
			if (withTransform)
			{
				tf = new Transform();
				tf.go = this;
				comps.Add(tf);
			}
		}

		public Transform transform { get { return tf; } }
		public GameObject gameObject { get { return this; } }
		/// <summary>
		/// Any string is accepted as a tag in this stub. Unity throws when a script sets a tag that
		/// is not defined in the project.
		/// </summary>
		public string tag { get { return tagName; } set { tagName = value; } }

		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
		internal bool activeSelf { get { return activeSelfFlag; } }
		internal bool activeInHierarchy
		{
			get { return activeSelfFlag && (tf == null || tf.parentT == null || tf.parentT.go.activeInHierarchy); }
		}

		public void SetActive(bool value) { Engine.ChangeActive(this, () => activeSelfFlag = value); }

		public void SetActiveRecursively(bool state)
		{
			Engine.ChangeActive(this, () => { foreach (GameObject g in Engine.Subtree(this)) g.activeSelfFlag = state; });
		}

		public T GetComponent<T>()
		{
			foreach (Component c in comps) if (c is T) return (T)(object)c;
			return default(T);
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in comps) if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		public Component GetComponent(string type)
		{
			foreach (Component c in comps) if (c.GetType().Name == type) return c;
			return null;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type componentType) { return Engine.AddComponent(this, componentType); }

		public Component AddComponent(string className)
		{
			Type t = Engine.FindType(className);
			if (t == null)
			{
				Engine.Log("AddComponent asking for invalid component type '" + className + "'");
				return null;
			}
			return AddComponent(t);
		}

		public void SendMessage(string methodName) { Messages.Send(this, methodName, false, null); }
		public void SendMessage(string methodName, object value) { Messages.Send(this, methodName, true, value); }

		/// <summary>
		/// A tag that is not defined gives null in this stub. Unity throws instead.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject go in Engine.objects)
				if (go.IsAlive && !go.asset && go.tagName == tag && go.activeInHierarchy) return go;
			return null;
		}

		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
	}

	// Hooks for the game's `using UnityEngine.Events;` (no member is used).
	namespace Events { internal static class Unused { } }
}
