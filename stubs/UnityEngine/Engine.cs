// Stand-in for Unity's engine (not Unity): the host-facing API (scenes, frames, input) and the player loop behind it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		// ---- host API ----
		public static Action<string> Log = Console.WriteLine;
		public static float FrameTime = 0.02f;
		public static bool QuitRequested;
		public static SystemLanguage SystemLanguage = SystemLanguage.English;
		public static string PersistentDataPath = EnvOr("ENGINE_PERSISTENT_DATA_PATH", Path.Combine(Path.GetTempPath(), "engine-standin", "persistent"));
		public static string DataPath = EnvOr("ENGINE_DATA_PATH", Path.Combine(Path.GetTempPath(), "engine-standin", "data"));
		public static string ResourcesPath = Path.Combine(AppContext.BaseDirectory, "Resources");

		/// <summary>Live scene GameObjects (not prefabs), in creation order.</summary>
		public static IEnumerable<GameObject> Objects { get { return objects.Where(g => g.IsAlive && !g.asset).ToArray(); } }

		public static void RegisterScene(string name, Action build)
		{
			int i = scenes.FindIndex(s => s.Key == name);
			if (i >= 0) scenes[i] = new KeyValuePair<string, Action>(name, build);
			else scenes.Add(new KeyValuePair<string, Action>(name, build));
		}

		public static void LoadSceneNow(string name) { LoadScene(name, false, null); }

		public static void MakePrefab(GameObject go) { MarkAsset(go); }

		public static void Step()
		{
			frame++;
			ApplyInput();
			unscaledTime += FrameTime;
			// Each step advances a fixed FrameTime scaled by timeScale, unlike Unity, where
			// deltaTime follows real frame time.
			deltaTime = FrameTime * timeScale;
			time += deltaTime;
			behaviours.RemoveAll(b => !b.IsAlive);

			RunStarts();
			Action[] later = nextFrame.ToArray();
			nextFrame.Clear();
			foreach (Action a in later) a();
			// FixedUpdate and physics run exactly once per step whenever time moves, unlike Unity,
			// which runs them as many times as fixedDeltaTime fits into the elapsed time.
			if (deltaTime > 0f)
			{
				foreach (MonoBehaviour mb in behaviours.ToArray()) if (Running(mb)) Messages.Call(mb, "FixedUpdate");
				Physics.Step();
			}
			foreach (MonoBehaviour mb in behaviours.ToArray()) if (Running(mb)) Messages.Call(mb, "Update");
			RunCoroutines();
			foreach (MonoBehaviour mb in behaviours.ToArray()) if (Running(mb)) Messages.Call(mb, "LateUpdate");

			foreach (Object o in pendingDestroys.ToArray()) DestroyNow(o);
			pendingDestroys.Clear();

			var loads = pendingLoads.ToArray();
			pendingLoads.Clear();
			foreach (var l in loads)
			{
				// A non-additive async load shows one loading frame (progress 0.9) before it applies, as Unity's loading frames do.
				if (l.op != null && !l.additive && l.op.progress < 0.9f) { l.op.progress = 0.9f; pendingLoads.Add(l); }
				else LoadScene(l.name, l.additive, l.op);
			}
		}

		public static void Run(float seconds)
		{
			int n = (int)Math.Round(seconds / FrameTime);
			for (int i = 0; i < n; i++) Step();
		}

		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray()) { go.destroyed = true; foreach (Component c in go.comps) c.destroyed = true; }
			objects.Clear(); behaviours.Clear(); coroutines.Clear(); pendingAwake.Clear(); pendingDestroys.Clear(); pendingLoads.Clear(); nextFrame.Clear();
			scenes.Clear();
			building = false;
			time = 0; unscaledTime = 0; deltaTime = 0; timeScale = 1f; fixedDeltaTime = 0.02f; frame = 0;
			pendingKeys.Clear(); tapPending = false; tapEnding = false;
			Random.Seed(0);
			Input.Clear();
			Physics.Clear();
			Application.loadedLevel = -1; Application.loadedLevelName = "";
			QuitRequested = false;
			SystemLanguage = SystemLanguage.English;
			Screen.Reset();
			PlayerPrefs.Forget();
			Resources.cache.Clear();
		}

		public static void PressKey(KeyCode key) { pendingKeys.Add(key); }

		public static void Tap(float x, float y, int button = 0) { tapPending = true; tapPos = new Vector2(x, y); Input.mouseButton = button; }

		public static void SendMessageTo(string objectName, string method, string arg)
		{
			GameObject go = objects.FirstOrDefault(g => g.IsAlive && !g.asset && g.name == objectName && g.activeInHierarchy);
			if (go == null) { Log("SendMessage: object " + objectName + " not found!"); return; }
			if (arg == null) go.SendMessage(method); else go.SendMessage(method, arg);
		}

		public static GameObject Find(string name)
		{
			// Unlike Unity's GameObject.Find, which returns only active objects, this falls back
			// to the first inactive match when no active object has the name.
			GameObject any = null;
			foreach (GameObject g in objects)
			{
				if (!g.IsAlive || g.asset || g.name != name) continue;
				if (g.activeInHierarchy) return g;
				if (any == null) any = g;
			}
			return any;
		}

		// ---- internals ----
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static List<Component> pendingAwake = new List<Component>();
		internal static List<Object> pendingDestroys = new List<Object>();
		/// <summary>Run on the next frame after its Starts: native answers (ZDK) that come after the call that asked for them.</summary>
		internal static List<Action> nextFrame = new List<Action>();
		struct Load { public string name; public bool additive; public AsyncOperation op; }
		static List<Load> pendingLoads = new List<Load>();
		internal static List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		internal static bool building;
		internal static double time, unscaledTime;
		internal static float deltaTime, timeScale = 1f, fixedDeltaTime = 0.02f;
		internal static int frame;
		static List<KeyCode> pendingKeys = new List<KeyCode>();
		static bool tapPending, tapEnding;
		static Vector2 tapPos;

		static string EnvOr(string name, string fallback)
		{
			string v = Environment.GetEnvironmentVariable(name);
			return string.IsNullOrEmpty(v) ? fallback : v;
		}

		internal static void LogException(Exception e)
		{
			string st = e.StackTrace ?? "";
			string first = st.Split('\n').Select(s => s.Trim()).FirstOrDefault(s => s.Length > 0) ?? "";
			Log(e.GetType().Name + ": " + e.Message + (first.Length > 0 ? "\n  " + first : ""));
		}

		internal static bool Running(MonoBehaviour mb)
		{
			return mb.IsAlive && mb.started && mb.isEnabled && !mb.go.asset && mb.go.activeInHierarchy;
		}

		static void RunStarts()
		{
			for (int pass = 0; pass < 10; pass++)
			{
				var todo = behaviours.Where(b => b.IsAlive && b.awoken && !b.started && b.isEnabled && !b.go.asset && b.go.activeInHierarchy).ToArray();
				if (todo.Length == 0) return;
				foreach (MonoBehaviour mb in todo)
				{
					if (mb.started || !mb.IsAlive || !mb.isEnabled || !mb.go.activeInHierarchy) continue;
					mb.started = true;
					Messages.Call(mb, "Start");
				}
			}
		}

		static void ApplyInput()
		{
			Input.up = new HashSet<KeyCode>(Input.held);
			Input.held = new HashSet<KeyCode>(pendingKeys);
			Input.down = new HashSet<KeyCode>(pendingKeys);
			pendingKeys.Clear();
			Input.touchList = new Touch[0];
			Input.mouseDown = false; Input.mouseUp = false;
			if (tapEnding)
			{
				tapEnding = false;
				Input.mouseHeld = false; Input.mouseUp = true;
				if (Input.mouseButton == 0) Input.touchList = new Touch[] { new Touch { phase = TouchPhase.Ended, position = new Vector2(Input.mousePos.x, Input.mousePos.y) } };
			}
			if (tapPending)
			{
				tapPending = false; tapEnding = true;
				Input.mousePos = new Vector3(tapPos.x, tapPos.y, 0f);
				Input.mouseHeld = true; Input.mouseDown = true; Input.mouseUp = false;
				if (Input.mouseButton == 0) Input.touchList = new Touch[] { new Touch { phase = TouchPhase.Began, position = tapPos } };
			}
		}

		// ---- scenes ----
		internal static void QueueLoad(string name, bool additive, AsyncOperation op)
		{
			pendingLoads.Add(new Load { name = name, additive = additive, op = op });
		}

		static void LoadScene(string name, bool additive, AsyncOperation op)
		{
			int index = scenes.FindIndex(s => s.Key == name);
			if (index < 0)
			{
				Log("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			if (!additive)
			{
				foreach (GameObject go in objects.ToArray())
					if (go.IsAlive && !go.asset && !go.keep && go.tf.parentT == null) DestroyNow(go);
				Application.loadedLevel = index;
				Application.loadedLevelName = name;
			}
			building = true;
			try { scenes[index].Value(); }
			finally { building = false; }
			var awake = pendingAwake.ToArray();
			pendingAwake.Clear();
			foreach (Component c in awake)
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null || !mb.IsAlive || mb.awoken || mb.go.asset || !mb.go.activeInHierarchy) continue;
				mb.awoken = true;
				Messages.Call(mb, "Awake");
				if (mb.isEnabled && mb.IsAlive && mb.go.activeInHierarchy) Messages.Call(mb, "OnEnable");
			}
			if (op != null) { op.isDone = true; op.progress = 1f; }
		}

		// ---- object lifecycle ----
		internal static IEnumerable<GameObject> Subtree(GameObject go)
		{
			var list = new List<GameObject>();
			Collect(go, list);
			return list;
		}

		static void Collect(GameObject go, List<GameObject> list)
		{
			list.Add(go);
			foreach (Transform c in go.tf.children.ToArray()) Collect(c.go, list);
		}

		internal static void MarkAsset(GameObject go)
		{
			foreach (GameObject g in Subtree(go))
			{
				g.asset = true;
				foreach (Component c in g.comps) pendingAwake.Remove(c);
			}
		}

		internal static Component AddComponent(GameObject go, Type t)
		{
			Component c = (Component)Activator.CreateInstance(t, true);
			c.go = go;
			go.comps.Add(c);
			Serializer.FillDefaults(c, 0);
			Added(c);
			return c;
		}

		// A new component (added or cloned) joins the loop; outside a build Awake/OnEnable run at once.
		internal static void Added(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null) return;
			behaviours.Add(mb);
			if (building) { pendingAwake.Add(mb); return; }
			if (mb.go.asset || !mb.go.activeInHierarchy) return;
			mb.awoken = true;
			Messages.Call(mb, "Awake");
			if (mb.isEnabled && mb.IsAlive && mb.go.activeInHierarchy) Messages.Call(mb, "OnEnable");
		}

		internal static void BehaviourEnabled(MonoBehaviour mb)
		{
			if (building || !mb.IsAlive || mb.go.asset || !mb.awoken || !mb.go.activeInHierarchy) return;
			Messages.Call(mb, "OnEnable");
		}

		// Runs a change that may switch objects on or off, then sends Awake/OnEnable or stops coroutines.
		internal static void ChangeActive(GameObject go, Action change)
		{
			var tree = Subtree(go).ToArray();
			bool[] before = tree.Select(g => g.activeInHierarchy).ToArray();
			change();
			for (int i = 0; i < tree.Length; i++)
			{
				GameObject g = tree[i];
				bool after = g.activeInHierarchy;
				if (before[i] && !after)
					foreach (Component c in g.comps) if (c is MonoBehaviour) StopCoroutines((MonoBehaviour)c);
				if (!before[i] && after && !building && !g.asset)
				{
					foreach (Component c in g.comps.ToArray())
					{
						MonoBehaviour mb = c as MonoBehaviour;
						if (mb == null || !mb.IsAlive || !g.activeInHierarchy) continue;
						if (!mb.awoken) { mb.awoken = true; Messages.Call(mb, "Awake"); }
						if (mb.isEnabled && mb.IsAlive && g.activeInHierarchy) Messages.Call(mb, "OnEnable");
					}
				}
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (ReferenceEquals(obj, null) || obj.destroyed) return;
			GameObject go = obj as GameObject;
			if (go != null)
			{
				foreach (GameObject g in Subtree(go).Reverse())
				{
					foreach (Component c in g.comps) { c.destroyed = true; if (c is MonoBehaviour) StopCoroutines((MonoBehaviour)c); }
					g.destroyed = true;
					objects.Remove(g);
				}
				if (go.tf.parentT != null) go.tf.parentT.children.Remove(go.tf);
				return;
			}
			Component comp = obj as Component;
			if (comp != null)
			{
				// Unity refuses to destroy a Transform and logs an error; here the whole
				// GameObject is destroyed.
				if (comp is Transform) { DestroyNow(comp.go); return; }
				comp.destroyed = true;
				if (comp.go != null) comp.go.comps.Remove(comp);
				if (comp is MonoBehaviour) StopCoroutines((MonoBehaviour)comp);
				return;
			}
			obj.destroyed = true;
		}

		internal static Type FindType(string name)
		{
			Type t = typeof(Object).Assembly.GetType("UnityEngine." + name) ?? typeof(Object).Assembly.GetType(name);
			if (t != null && typeof(Component).IsAssignableFrom(t)) return t;
			foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
			{
				t = asm.GetType(name);
				if (t != null && typeof(Component).IsAssignableFrom(t)) return t;
			}
			return null;
		}

		// ---- coroutines ----
		internal static Coroutine StartCo(MonoBehaviour mb, IEnumerator routine, string name)
		{
			if (!mb.IsAlive || !mb.go.activeInHierarchy)
			{
				Log("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
				return null;
			}
			if (routine == null) return null;
			Coroutine co = new Coroutine { owner = mb, name = name, lastFrame = frame };
			co.stack.Push(routine);
			coroutines.Add(co);
			Advance(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour mb)
		{
			foreach (Coroutine c in coroutines) if (ReferenceEquals(c.owner, mb)) c.done = true;
		}

		static void Advance(Coroutine co)
		{
			while (!co.done)
			{
				IEnumerator top = co.stack.Peek();
				bool moved;
				try { moved = top.MoveNext(); }
				catch (Exception e) { LogException(e); co.done = true; return; }
				if (co.done) return;
				if (!moved)
				{
					co.stack.Pop();
					if (co.stack.Count == 0) { co.done = true; return; }
					continue;
				}
				object cur = top.Current;
				co.wait = cur;
				if (cur is IEnumerator) { co.stack.Push((IEnumerator)cur); continue; }
				if (cur is WaitForSeconds) co.until = time + ((WaitForSeconds)cur).seconds;
				return;
			}
		}

		static bool Ready(Coroutine co)
		{
			if (co.lastFrame == frame) return false;
			object w = co.wait;
			if (w is WaitForSeconds) return time >= co.until - 1e-5;
			if (w is AsyncOperation) return ((AsyncOperation)w).isDone;
			if (w is Coroutine) return ((Coroutine)w).done;
			return true;
		}

		static void RunCoroutines()
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done) continue;
				if (!co.owner.IsAlive || !co.owner.go.activeInHierarchy) { co.done = true; continue; }
				if (!Ready(co)) continue;
				co.lastFrame = frame;
				Advance(co);
			}
			coroutines.RemoveAll(c => c.done);
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal string name;
		internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object wait;
		internal double until;
		internal bool done;
		internal int lastFrame;
	}

	public sealed class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation
	{
		public bool isDone { get; internal set; }
		public float progress { get; internal set; }
	}
}
