// Stand-in for Unity's engine (not Unity): message dispatch by name, Instantiate's copy and the serializer's defaults.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Messages
	{
		const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		static Dictionary<(Type, string, bool), MethodInfo> cache = new Dictionary<(Type, string, bool), MethodInfo>();

		// The most derived declaration wins (a `new` method hides the base one), private included.
		internal static MethodInfo Find(Type type, string name, bool hasArg)
		{
			var key = (type, name, hasArg);
			MethodInfo found;
			if (cache.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
			{
				MethodInfo zero = null, one = null;
				foreach (MethodInfo m in t.GetMethods(Declared))
				{
					if (m.Name != name || m.IsAbstract || m.IsGenericMethodDefinition) continue;
					int n = m.GetParameters().Length;
					if (n == 0 && zero == null) zero = m;
					if (n == 1 && one == null) one = m;
				}
				found = hasArg && one != null ? one : zero;
				if (found != null) break;
			}
			cache[key] = found;
			return found;
		}

		internal static bool Invoke(MonoBehaviour mb, MethodInfo m, object arg)
		{
			object[] args = null;
			if (m.GetParameters().Length == 1)
			{
				Type pt = m.GetParameters()[0].ParameterType;
				if (arg != null && !pt.IsInstanceOfType(arg))
				{
					Engine.Log("Failed to call function " + m.Name + " of class " + mb.GetType().Name + ": the argument is not a " + pt.Name);
					return false;
				}
				args = new object[] { arg };
			}
			try
			{
				object r = m.Invoke(mb, args);
				if (r is IEnumerator) Engine.StartCo(mb, (IEnumerator)r, null);
			}
			catch (TargetInvocationException e) { Engine.LogException(e.InnerException); }
			return true;
		}

		internal static void Call(MonoBehaviour mb, string name)
		{
			MethodInfo m = Find(mb.GetType(), name, false);
			if (m != null) Invoke(mb, m, null);
		}

		// To every behaviour on the object, disabled ones too (as Unity sends physics messages and SendMessage).
		internal static bool Broadcast(GameObject go, string name, bool hasArg, object arg)
		{
			bool any = false;
			foreach (Component c in go.comps.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null || !mb.IsAlive) continue;
				MethodInfo m = Find(mb.GetType(), name, hasArg);
				if (m == null) continue;
				any = true;
				Invoke(mb, m, arg);
			}
			return any;
		}

		internal static void Send(GameObject go, string name, bool hasArg, object arg)
		{
			if (!go.IsAlive || go.asset || !go.activeInHierarchy || !Broadcast(go, name, hasArg, arg))
				Engine.Log("SendMessage " + name + " has no receiver!");
		}
	}

	internal static class Serializer
	{
		// After AddComponent, as Unity's serializer leaves them: empty arrays/Lists, "" strings, new [Serializable] objects (arrays of arrays are not serialized).
		internal static void FillDefaults(object target, int depth)
		{
			if (depth > 7) return;
			for (Type t = target.GetType(); t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false) || f.GetValue(target) != null) continue;
					Type ft = f.FieldType;
					object v = null;
					if (ft == typeof(string)) v = "";
					else if (ft.IsArray && ft.GetArrayRank() == 1 && !ft.GetElementType().IsArray) v = Array.CreateInstance(ft.GetElementType(), 0);
					else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) v = Activator.CreateInstance(ft);
					else if (IsPlainSerializable(ft) && ft.GetConstructor(Type.EmptyTypes) != null)
					{
						v = Activator.CreateInstance(ft);
						FillDefaults(v, depth + 1);
					}
					if (v != null) f.SetValue(target, v);
				}
			}
		}

		// A [Serializable] class of the game's own (not an engine object, not a system collection or delegate).
		internal static bool IsPlainSerializable(Type t)
		{
			return t.IsClass && !t.IsAbstract && t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Object).IsAssignableFrom(t)
				&& !typeof(Delegate).IsAssignableFrom(t) && t.Assembly != typeof(object).Assembly
				&& (t.Namespace == null || !t.Namespace.StartsWith("System"));
		}
	}

	internal static class Cloner
	{
		internal static Object Clone(Object original, bool place, Vector3 position, Quaternion rotation)
		{
			if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject root = original as GameObject;
			if (root == null && original is Component) root = ((Component)original).go;
			// An original that is neither a GameObject nor a Component is copied member by member
			// and keeps its name unchanged. Unity's Instantiate appends "(Clone)" to the name of
			// every copy it makes.
			if (root == null) return original.ShallowCopy();

			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			var sources = new List<GameObject>(Engine.Subtree(root));
			var copies = new List<GameObject>();
			foreach (GameObject s in sources)
			{
				GameObject n = new GameObject(s.name, false);
				n.tag = s.tag;
				n.activeSelfFlag = s.activeSelfFlag;
				map[s] = n;
				copies.Add(n);
				foreach (Component c in s.comps)
				{
					Component nc = (Component)Activator.CreateInstance(c.GetType(), true);
					nc.go = n;
					n.comps.Add(nc);
					if (nc is Transform) n.tf = (Transform)nc;
					map[c] = nc;
				}
			}
			for (int i = 0; i < sources.Count; i++)
			{
				Transform st = sources[i].tf, nt = copies[i].tf;
				nt.lp = st.lp; nt.lr = st.lr; nt.ls = st.ls;
				if (i > 0)
				{
					nt.parentT = (Transform)map[st.parentT];
					nt.parentT.children.Add(nt);
				}
				else
				{
					nt.lp = place ? position : st.position;
					nt.lr = place ? Quaternion.Normalize(rotation) : st.rotation;
				}
				for (int k = 0; k < sources[i].comps.Count; k++)
					if (!(sources[i].comps[k] is Transform)) CopyFields(sources[i].comps[k], copies[i].comps[k], map, 0);
			}
			copies[0].name = root.name + "(Clone)";
			foreach (GameObject n in copies)
				foreach (Component c in n.comps.ToArray()) if (c.IsAlive) Engine.Added(c);
			return (Object)map[original];
		}

		static void CopyFields(object src, object dst, Dictionary<object, object> map, int depth)
		{
			for (Type t = src.GetType(); t != null && t != typeof(object); t = t.BaseType)
			{
				if (t == typeof(Object) || t == typeof(Component) || t == typeof(MonoBehaviour) || t == typeof(Transform)) continue;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsDefined(typeof(NonSerializedAttribute), false) || f.IsInitOnly) continue;
					object v;
					if (Copy(f.GetValue(src), map, depth, out v)) f.SetValue(dst, v);
				}
			}
		}

		// Values, strings and engine objects (remapped into the copy) are copied; arrays, Lists and [Serializable]
		// objects are copied deeply; other references (dictionaries, delegates) keep the copy's own value, as Unity.
		static bool Copy(object v, Dictionary<object, object> map, int depth, out object result)
		{
			result = v;
			if (v == null || v is string || v.GetType().IsValueType) return true;
			object mapped;
			if (v is Object) { if (map.TryGetValue(v, out mapped)) result = mapped; return true; }
			Type vt = v.GetType();
			if (vt.IsArray && vt.GetArrayRank() == 1)
			{
				Array a = (Array)v;
				Array n = Array.CreateInstance(vt.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) { object e; n.SetValue(Copy(a.GetValue(i), map, depth, out e) ? e : a.GetValue(i), i); }
				result = n;
				return true;
			}
			if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList l = (IList)v, n = (IList)Activator.CreateInstance(vt);
				foreach (object x in l) { object e; n.Add(Copy(x, map, depth, out e) ? e : x); }
				result = n;
				return true;
			}
			if (depth < 7 && Serializer.IsPlainSerializable(vt))
			{
				object n = vt.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(vt) : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(vt);
				CopyFields(v, n, map, depth + 1);
				result = n;
				return true;
			}
			return false;
		}
	}
}
