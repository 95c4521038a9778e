// Stand-in for the engine's player loop and services (MonoBehaviour, coroutines, Invoke, Time,
// Input, Application, Screen, PlayerPrefs, Random, Debug), kept plain. Engine is the host's side:
// the example builds each scene through Engine.BuildScene, sets the input and runs frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print(object message) { Debug.Log(message); }

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine, null); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			return Engine.StartCoroutine(this, Engine.Call(this, methodName, value) as IEnumerator, methodName);
		}
		public void StopCoroutine(string methodName) { Engine.StopCoroutines(c => c.owner == this && c.name == methodName); }
		public void StopAllCoroutines() { Engine.StopCoroutines(c => c.owner == this); }

		public void Invoke(string methodName, float time) { Engine.invokes.Add(new Engine.Pending { owner = this, method = methodName, time = Engine.now + time }); }
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal string name;
		internal IEnumerator routine;
		internal int waitFrame;
		internal double waitTime;
		internal Coroutine waitFor;
		internal bool done;
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0, m_Type1, m_Type2;

		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
		public RequireComponent(Type requiredComponent, Type requiredComponent2) { m_Type0 = requiredComponent; m_Type1 = requiredComponent2; }
	}

	/// <summary>The host's side of the stand-in: scenes, frames and what the game reports.</summary>
	public static class Engine
	{
		/// <summary>Game time that one frame moves at a time scale of 1.</summary>
		public const float FrameStep = 0.02f;

		/// <summary>Builds the named scene's objects; filled by the host.</summary>
		public static Action<string> BuildScene;
		/// <summary>The scenes in the build, as the host names them; a load of any other fails.</summary>
		public static readonly HashSet<string> SceneNames = new HashSet<string>();
		/// <summary>Lines for what a player would see or hear outside the scripts: "load SCENE",
		/// "sound CLIP", "quit", "url URL".</summary>
		public static event Action<string> Reported;
		public static readonly List<string> Reports = new List<string>();
		/// <summary>Exceptions the scripts threw; the engine logs them and goes on.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();
		public static TextWriter LogWriter = Console.Error;

		internal struct Pending { public MonoBehaviour owner; public string method; public double time; public Object target; }

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		static readonly List<Pending> destroys = new List<Pending>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static bool building;
		static string pendingScene;
		internal static double now, realNow;
		internal static int frame;
		internal static string sceneName = "";

		public static void Report(string line)
		{
			Reports.Add(line);
			if (Reported != null) {
				Reported(line);
			}
		}

		/// <summary>Objects of the current scene, in the order they were made.</summary>
		public static IEnumerable<GameObject> Scene() { return objects.Where(g => g.inScene).ToList(); }

		/// <summary>A prefab: an object kept outside the scene for Instantiate to copy.</summary>
		public static GameObject Prefab(string name)
		{
			var g = new GameObject(name);
			g.isAsset = true;
			return g;
		}

		/// <summary>Clears the scene, the clock, the input and the saved values kept in memory.</summary>
		public static void Reset()
		{
			objects.Clear();
			coroutines.Clear();
			invokes.Clear();
			destroys.Clear();
			Reports.Clear();
			Errors.Clear();
			pendingScene = null;
			now = realNow = 0;
			frame = 0;
			Time.timeScale = 1;
			Input.Clear();
			PlayerPrefs.Reload();
		}

		/// <summary>Drops the scene's objects and builds the named scene, then wakes its objects.</summary>
		public static void LoadScene(string name)
		{
			foreach (GameObject g in objects.ToList()) {
				if (g.inScene && g.activeInHierarchy) {
					ForScripts(g, b => { if (b.enabled) Call(b, "OnDisable", null); });
				}
				g.destroyed = true;
			}
			objects.Clear();
			coroutines.Clear();
			invokes.Clear();
			destroys.Clear();
			sceneName = name;
			Report("load " + name);
			building = true;
			try {
				BuildScene(name);
			} finally {
				building = false;
			}
			foreach (GameObject g in Scene()) {
				if (g.activeInHierarchy) {
					Wake(g);
				}
			}
		}

		public static void Frames(int n)
		{
			for (int i = 0; i < n; i++) {
				Frame();
			}
		}

		/// <summary>One frame: Start for new scripts, FixedUpdate and physics, Update, invokes,
		/// coroutines, animators, LateUpdate, OnGUI, then destroys and a pending scene load.</summary>
		public static void Frame()
		{
			frame++;
			Time.deltaTime = FrameStep * Time.timeScale;
			now += Time.deltaTime;
			realNow += FrameStep;
			Input.BeginFrame();
			for (int pass = 0; pass < 10; pass++) {
				List<MonoBehaviour> fresh = Live().Where(b => !b.started).ToList();
				if (fresh.Count == 0) {
					break;
				}
				foreach (MonoBehaviour b in fresh) {
					if (b.isActiveAndEnabled && !b.started) {
						b.started = true;
						IEnumerator r = Call(b, "Start", null) as IEnumerator;
						if (r != null) {
							StartCoroutine(b, r, "Start");
						}
					}
				}
			}
			if (Time.timeScale > 0) {
				Phase("FixedUpdate");
				foreach (Component c in LiveComponents()) {
					c.FixedStep(Time.deltaTime);
				}
			}
			Phase("Update");
			foreach (Pending p in invokes.Where(p => p.time <= now + 1e-6).ToList()) {
				invokes.Remove(p);
				if (p.owner) {
					Call(p.owner, p.method, null);
				}
			}
			foreach (Coroutine c in coroutines.ToList()) {
				if (c.done) {
					continue;
				}
				if (!c.owner || !c.owner.gameObject.activeInHierarchy) {
					c.done = true;
				} else if (frame >= c.waitFrame && now + 1e-6 >= c.waitTime && (c.waitFor == null || c.waitFor.done)) {
					Step(c);
				}
			}
			coroutines.RemoveAll(c => c.done);
			foreach (Component c in LiveComponents()) {
				c.FrameStep(Time.deltaTime);
			}
			Phase("LateUpdate");
			GUI.labels.Clear();
			Phase("OnGUI");
			foreach (Pending p in destroys.Where(p => p.time <= now + 1e-6).ToList()) {
				destroys.Remove(p);
				DestroyNow(p.target);
			}
			objects.RemoveAll(g => g.destroyed);
			Input.EndFrame();
			if (pendingScene != null) {
				string name = pendingScene;
				pendingScene = null;
				LoadScene(name);
			}
		}

		static void Phase(string message)
		{
			foreach (MonoBehaviour b in Live()) {
				if (b.started && b.isActiveAndEnabled) {
					Call(b, message, null);
				}
			}
		}

		static List<MonoBehaviour> Live() { return LiveComponents().OfType<MonoBehaviour>().ToList(); }

		static List<Component> LiveComponents()
		{
			return objects.Where(g => g.inScene && g.activeInHierarchy)
				.SelectMany(g => g.components.ToList())
				.Where(c => !c.destroyed && (!(c is Behaviour) || ((Behaviour)c).enabled)).ToList();
		}

		static void ForScripts(GameObject g, Action<MonoBehaviour> act)
		{
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList()) {
				act(b);
			}
		}

		/// <summary>Awake for scripts not yet awake, then OnEnable for the enabled ones, through the
		/// active part of the hierarchy.</summary>
		static void Wake(GameObject g)
		{
			ForScripts(g, b => {
				if (!b.awoken) {
					b.awoken = true;
					Call(b, "Awake", null);
				}
				if (b.enabled && !b.destroyed) {
					Call(b, "OnEnable", null);
				}
			});
			foreach (Transform child in g.transform.children.ToList()) {
				if (child.gameObject.activeSelf) {
					Wake(child.gameObject);
				}
			}
		}

		static void Sleep(GameObject g)
		{
			ForScripts(g, b => {
				if (b.enabled) {
					Call(b, "OnDisable", null);
				}
				b.StopAllCoroutines();
			});
			foreach (Transform child in g.transform.children.ToList()) {
				if (child.gameObject.activeSelf) {
					Sleep(child.gameObject);
				}
			}
		}

		internal static void Register(GameObject g) { objects.Add(g); }

		internal static void Added(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null && !building && c.gameObject.inScene && c.gameObject.activeInHierarchy) {
				b.awoken = true;
				Call(b, "Awake", null);
				if (b.enabled) {
					Call(b, "OnEnable", null);
				}
			}
		}

		internal static void Instantiated(GameObject g)
		{
			if (!building && g.inScene && g.activeInHierarchy) {
				Wake(g);
			}
		}

		internal static void ActiveChanged(GameObject g, bool was)
		{
			bool isNow = g.activeInHierarchy;
			if (was == isNow || building || !g.inScene) {
				return;
			}
			if (isNow) {
				Wake(g);
			} else {
				Sleep(g);
			}
		}

		internal static void EnabledChanged(Behaviour c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b == null || building || !c.gameObject.inScene || !c.gameObject.activeInHierarchy) {
				return;
			}
			if (b.enabled) {
				if (!b.awoken) {
					b.awoken = true;
					Call(b, "Awake", null);
				}
				Call(b, "OnEnable", null);
			} else {
				Call(b, "OnDisable", null);
			}
		}

		internal static void Destroy(Object obj, float t)
		{
			destroys.Add(new Pending { target = obj, time = now + t });
		}

		static void DestroyNow(Object obj)
		{
			if (!obj) {
				return;
			}
			GameObject g = obj as GameObject;
			if (g != null) {
				if (g.inScene && g.activeInHierarchy) {
					Sleep(g);
				}
				if (g.transform.parent != null) {
					g.transform.parent.children.Remove(g.transform);
				}
				MarkDestroyed(g);
				return;
			}
			Component c = (Component)obj;
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null && b.isActiveAndEnabled) {
				Call(b, "OnDisable", null);
				b.StopAllCoroutines();
			}
			c.destroyed = true;
			c.gameObject.components.Remove(c);
		}

		static void MarkDestroyed(GameObject g)
		{
			g.destroyed = true;
			foreach (Transform child in g.transform.children) {
				MarkDestroyed(child.gameObject);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			if (routine == null) {
				return null;
			}
			var c = new Coroutine { owner = owner, routine = routine, name = name };
			coroutines.Add(c);
			Step(c);
			return c;
		}

		internal static void StopCoroutines(Predicate<Coroutine> match)
		{
			foreach (Coroutine c in coroutines) {
				if (match(c)) {
					c.done = true;
				}
			}
		}

		/// <summary>Runs a coroutine to its next yield: null or a number waits a frame,
		/// WaitForSeconds waits game time, a Coroutine waits for that one to end.</summary>
		static void Step(Coroutine c)
		{
			bool more;
			try {
				more = c.routine.MoveNext();
			} catch (Exception e) {
				Fail(e);
				more = false;
			}
			if (!more) {
				c.done = true;
				return;
			}
			object y = c.routine.Current;
			c.waitFrame = frame + 1;
			c.waitTime = 0;
			c.waitFor = y as Coroutine;
			if (y is WaitForSeconds) {
				c.waitTime = now + ((WaitForSeconds)y).seconds;
			}
		}

		/// <summary>Calls a script's method by name, with the value when the method takes one.</summary>
		public static object Call(MonoBehaviour b, string name, object value)
		{
			string key = b.GetType().FullName + "." + name;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m)) {
				for (Type t = b.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType) {
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
				}
				methods[key] = m;
			}
			if (m == null) {
				return null;
			}
			try {
				return m.Invoke(b, m.GetParameters().Length == 1 ? new[] { value } : null);
			} catch (TargetInvocationException e) {
				Fail(e.InnerException);
				return null;
			}
		}

		static void Fail(Exception e)
		{
			Errors.Add(e);
			LogWriter.WriteLine(e);
		}

		internal static void Load(string name)
		{
			if (SceneNames.Contains(name)) {
				pendingScene = name;
			} else {
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it is not in the build");
			}
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float time { get { return (float)Engine.now; } }
		public static float realtimeSinceStartup { get { return (float)Engine.realNow; } }
	}

	public enum KeyCode
	{
		None, Backspace, Tab, Return, Escape, Space,
		Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		UpArrow, DownArrow, RightArrow, LeftArrow, Mouse0
	}

	/// <summary>The keys and the pointer of the current frame, as the host sets them.</summary>
	public static class Input
	{
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static bool mouse, mousePrev, mouseNext;
		static Vector3 position, positionNext;

		/// <summary>Host: the key is down during the next frame only.</summary>
		public static void PressKey(KeyCode key) { keys.Add(key); }
		/// <summary>Host: whether the pointer is held, and where, from the next frame on.</summary>
		public static void SetPointer(bool held, Vector3 at) { mouseNext = held; positionNext = at; }

		internal static void BeginFrame() { mouse = mouseNext; position = positionNext; }
		internal static void EndFrame() { keys.Clear(); mousePrev = mouse; }
		internal static void Clear() { keys.Clear(); mouse = mousePrev = mouseNext = false; }

		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
		/// <summary>A key or a mouse button pressed this frame.</summary>
		public static bool anyKeyDown { get { return keys.Count > 0 || GetMouseButtonDown(0); } }
		public static bool GetMouseButton(int button) { return button == 0 && mouse; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouse && !mousePrev; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && !mouse && mousePrev; }
		public static Vector3 mousePosition { get { return position; } }
	}

	public static class Application
	{
		public static string loadedLevelName { get { return Engine.sceneName; } }
		/// <summary>The named scene replaces this one at the end of the frame.</summary>
		public static void LoadLevel(string name) { Engine.Load(name); }
		public static void Quit() { Engine.Report("quit"); }
		public static void OpenURL(string url) { Engine.Report("url " + url); }
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	/// <summary>Saved values by key. Kept in the text file that the environment variable
	/// PLAYER_PREFS names (a line a key: key, type and value, split by tabs), or in memory.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;

		static Dictionary<string, object> Values
		{
			get
			{
				if (values == null) {
					Reload();
				}
				return values;
			}
		}

		static string File { get { return Environment.GetEnvironmentVariable("PLAYER_PREFS"); } }

		internal static void Reload()
		{
			values = new Dictionary<string, object>();
			if (string.IsNullOrEmpty(File) || !System.IO.File.Exists(File)) {
				return;
			}
			foreach (string line in System.IO.File.ReadAllLines(File)) {
				string[] p = line.Split('\t');
				if (p.Length == 3) {
					values[p[0]] = p[1] == "int" ? (object)int.Parse(p[2], CultureInfo.InvariantCulture) : p[2];
				}
			}
		}

		public static void Save()
		{
			if (string.IsNullOrEmpty(File)) {
				return;
			}
			System.IO.File.WriteAllLines(File, values.Select(v => v.Key + "\t"
				+ (v.Value is int ? "int" : "string") + "\t"
				+ Convert.ToString(v.Value, CultureInfo.InvariantCulture)));
		}

		static T Get<T>(string key, T defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
		}

		static void Set(string key, object value)
		{
			Values[key] = value;
			Save();
		}

		public static string GetString(string key) { return Get(key, ""); }
		public static int GetInt(string key) { return Get(key, 0); }
		public static void SetString(string key, string value) { Set(key, value); }
		public static void SetInt(string key, int value) { Set(key, value); }

		/// <summary>Host: every saved value, by key.</summary>
		public static IDictionary<string, object> All() { return new SortedDictionary<string, object>(Values, StringComparer.Ordinal); }
	}

	public static class Random
	{
		static System.Random rng = new System.Random();

		public static void InitState(int seed) { rng = new System.Random(seed); }
		/// <summary>On whole numbers the top is left out.</summary>
		public static int Range(int min, int max) { return min >= max ? min : rng.Next(min, max); }
		/// <summary>On floats the top is included.</summary>
		public static float Range(float min, float max) { return min + (float)(rng.Next(0, (1 << 24) + 1) / (double)(1 << 24)) * (max - min); }
		public static float value { get { return Range(0f, 1f); } }
		public static Vector3 insideUnitSphere
		{
			get
			{
				Vector3 v;
				do {
					v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
				} while (v.sqrMagnitude > 1);
				return v;
			}
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.LogWriter.WriteLine(message); }
		public static void LogError(object message) { Engine.LogWriter.WriteLine(message); }
	}
}
