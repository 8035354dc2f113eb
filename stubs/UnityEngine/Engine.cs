// Stand-in for the Unity engine's player loop: it holds the scene's objects, wakes and starts
// behaviours, runs Update and coroutines frame by frame, destroys, loads scenes, and takes the
// host's finger and keys. The host program registers a builder for each scene, since Unity's
// scene files are not here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Behaviour> behaviours = new List<Behaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<AudioSource> sounds = new List<AudioSource>();
		internal static bool buildingPrefab, deferring;
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<string, MethodInfo[]> methodCache = new Dictionary<string, MethodInfo[]>();
		internal static string pendingScene, loadedScene = "";
		internal static AsyncOperation pendingAsync;

		internal static Vector3 pointer;
		internal static bool held, wasHeld;
		internal static HashSet<KeyCode> keysNext = new HashSet<KeyCode>(), keysNow = new HashSet<KeyCode>();
		static GameObject mouseTarget;

		public static event Action<string> SceneLoaded;
		public static bool Quitted { get; private set; }
		public static IEnumerable<GameObject> SceneObjects { get { return objects.Where(g => !g.destroyed).ToList(); } }

		public static void RegisterScene(string name, Action build) { scenes[name] = build; }

		public static GameObject BuildPrefab(Func<GameObject> build)
		{
			buildingPrefab = true;
			try { return build(); }
			finally { buildingPrefab = false; }
		}

		public static void Pointer(Vector3 screenPos, bool down) { pointer = screenPos; held = down; }
		public static void Key(KeyCode k) { keysNext.Add(k); }

		public static void Pause(bool paused)
		{
			foreach (Behaviour b in behaviours.ToList()) if (b.awoken && !b.destroyed) Call(b, "OnApplicationPause", paused);
		}

		internal static void Quit()
		{
			foreach (Behaviour b in behaviours.ToList()) if (b.awoken && !b.destroyed) Call(b, "OnApplicationQuit");
			Quitted = true;
		}

		// Destroys everything, kept objects too, and starts time again: each test begins here.
		public static void Reset()
		{
			foreach (GameObject g in objects.Where(g => g.transform.parent == null).ToList()) DestroyNow(g);
			objects.Clear(); behaviours.Clear(); coroutines.Clear(); destroyQueue.Clear(); sounds.Clear();
			pendingScene = null; pendingAsync = null; loadedScene = "";
			held = wasHeld = false; keysNext.Clear(); keysNow.Clear(); mouseTarget = null;
			Time.time = 0; Time.frameCount = 0; Time.deltaTime = 0;
			Quitted = false;
			SceneLoaded = null;
		}

		public static void Run(float seconds)
		{
			// Time moves in fixed steps of 1/60 s, so every frame here has the same deltaTime,
			// while a real player's frame time varies.
			int frames = (int)Math.Round(seconds * 60);
			for (int i = 0; i < frames && !Quitted; i++) Step(1f / 60);
		}

		public static void Step(float dt)
		{
			Time.frameCount++;
			Time.deltaTime = dt;
			Time.time += dt;
			Input.down = held && !wasHeld;
			Input.up = !held && wasHeld;
			wasHeld = held;
			keysNow = keysNext;
			keysNext = new HashSet<KeyCode>();

			for (int i = 0; i < behaviours.Count; i++)
			{
				Behaviour b = behaviours[i];
				if (!b.started && b.awoken && b.enabled && !b.destroyed && b.gameObject.activeInHierarchy)
				{
					b.started = true;
					Call(b, "Start");
				}
			}
			MouseEvents();
			// This loop calls no FixedUpdate or LateUpdate, unlike Unity, which calls both each
			// frame.
			foreach (Behaviour b in behaviours.ToList())
				if (b.started && b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) Call(b, "Update");
			foreach (Coroutine c in coroutines.ToList())
			{
				if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) c.done = true;
				else if (c.Due) c.Step();
			}
			coroutines.RemoveAll(c => c.done);
			foreach (AudioSource a in sounds) if (a.isPlaying && !a.destroyed) a.Heard(a.clip, a.volume);
			sounds.Clear();
			foreach (Object o in destroyQueue.ToList()) DestroyNow(o);
			destroyQueue.Clear();
			behaviours.RemoveAll(b => b.destroyed);
			if (pendingScene != null) LoadNow(pendingScene);
			else if (pendingAsync != null && pendingAsync.allowSceneActivation) LoadNow(pendingAsync.sceneName);
		}

		// OnMouseDown goes to the world object under the finger, OnMouseUp to the same object.
		static void MouseEvents()
		{
			if (Input.down)
			{
				mouseTarget = null;
				Camera cam = Camera.main;
				if (cam == null) return;
				Vector3 p = cam.ScreenToWorldPoint(pointer);
				mouseTarget = SceneObjects.Where(g => g.activeInHierarchy && g.layer != 5 && Under(g, p))
					.OrderBy(g => g.transform.position.z).FirstOrDefault();
				if (mouseTarget != null) Message(mouseTarget, "OnMouseDown");
			}
			if (Input.up && mouseTarget != null)
			{
				if (mouseTarget.activeInHierarchy) Message(mouseTarget, "OnMouseUp");
				mouseTarget = null;
			}
		}

		static bool Under(GameObject g, Vector3 p)
		{
			BoxCollider box = g.GetComponent<BoxCollider>();
			Collider2D c2 = g.GetComponent<Collider2D>();
			// Only a BoxCollider's x and y size or a 2D collider's unit box is tested, and
			// rotation is ignored. Unity hits the collider's real shape.
			if (box != null && box.enabled) return Holds(g.transform, new Vector2(box.size.x, box.size.y), p);
			return c2 != null && c2.enabled && Holds(g.transform, c2.Size, p);
		}

		internal static bool Holds(Transform t, Vector2 size, Vector3 p)
		{
			Vector3 s = t.lossyScale, c = t.position;
			return Math.Abs(p.x - c.x) <= Math.Abs(size.x * s.x) / 2 && Math.Abs(p.y - c.y) <= Math.Abs(size.y * s.y) / 2;
		}

		static void Message(GameObject g, string name)
		{
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList()) if (!b.destroyed) Call(b, name);
		}

		internal static void Load(string name) { pendingScene = name; pendingAsync = null; }

		static void LoadNow(string name)
		{
			pendingScene = null;
			if (pendingAsync != null) { pendingAsync.isDone = true; pendingAsync.progress = 1; pendingAsync = null; }
			// The current scene is cleared before the builder is looked up, so a name with no
			// builder still empties the scene. Unity reports such a name as an error and keeps the
			// loaded scene.
			foreach (GameObject g in objects.Where(g => g.transform.parent == null && !g.kept && !g.destroyed).ToList()) DestroyNow(g);
			objects.RemoveAll(g => g.destroyed);
			behaviours.RemoveAll(b => b.destroyed);
			loadedScene = name;
			Action build;
			if (!scenes.TryGetValue(name, out build)) { Debug.Log("Scene '" + name + "' couldn't be loaded: it is not in the build"); return; }
			Debug.Log("Scene " + name + " loaded");
			int from = objects.Count;
			deferring = true;
			try { build(); }
			finally { deferring = false; }
			foreach (GameObject g in objects.Skip(from).ToList()) if (g.activeInHierarchy) WakeComponents(g);
			if (SceneLoaded != null) SceneLoaded(name);
		}

		internal static void Add(GameObject g)
		{
			if (g.prefab) return;
			g.inScene = true;
			objects.Add(g);
		}

		internal static void Added(Component c)
		{
			Behaviour b = c as Behaviour;
			if (b == null || c.gameObject.prefab) return;
			behaviours.Add(b);
			if (!deferring && c.gameObject.activeInHierarchy) Wake(b);
		}

		static void Wake(Behaviour b)
		{
			if (b.destroyed) return;
			if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
			if (b.enabled && b.gameObject.activeInHierarchy && !b.destroyed) Call(b, "OnEnable");
		}

		static void WakeComponents(GameObject g)
		{
			foreach (Behaviour b in g.components.OfType<Behaviour>().ToList())
				if (!b.awoken && g.activeInHierarchy) Wake(b);
		}

		internal static void Activated(GameObject g)
		{
			if (deferring || g.prefab) return;
			foreach (Behaviour b in g.components.OfType<Behaviour>().ToList()) if (g.activeInHierarchy) Wake(b);
			foreach (Transform t in g.transform.children.ToList()) if (t.gameObject.selfActive) Activated(t.gameObject);
		}

		internal static void Deactivated(GameObject g)
		{
			foreach (Behaviour b in g.components.OfType<Behaviour>().ToList())
				if (b.awoken && b.enabled && !b.destroyed) Call(b, "OnDisable");
			foreach (Coroutine c in coroutines) if (c.owner.gameObject == g) c.done = true;
			foreach (Transform t in g.transform.children.ToList()) if (t.gameObject.selfActive) Deactivated(t.gameObject);
		}

		internal static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			GameObject g = o as GameObject;
			if (g == null)
			{
				Component c = (Component)o;
				Behaviour b = c as Behaviour;
				if (b != null && b.awoken)
				{
					if (b.enabled && c.gameObject.activeInHierarchy) Call(b, "OnDisable");
					Call(b, "OnDestroy");
				}
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			if (g.activeInHierarchy) Deactivated(g);
			foreach (Transform t in g.transform.children.ToList()) DestroyNow(t.gameObject);
			foreach (Behaviour b in g.components.OfType<Behaviour>().ToList()) if (b.awoken) Call(b, "OnDestroy");
			foreach (Component c in g.components) c.destroyed = true;
			if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
			g.destroyed = true;
			foreach (Coroutine c in coroutines) if (c.owner.gameObject == g) c.done = true;
			if (mouseTarget == g) mouseTarget = null;
		}

		// Instantiate: the copy's fields take the original's values, references into the original's
		// hierarchy point at their copies; it wakes once whole.
		internal static GameObject Clone(GameObject original, Vector3 position, Quaternion rotation)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			bool was = deferring;
			deferring = true;
			GameObject copy;
			try
			{
				copy = CopyTree(original, null, map);
				foreach (KeyValuePair<Object, Object> pair in map.ToList())
					if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, map);
			}
			finally { deferring = was; }
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			if (!deferring && copy.activeInHierarchy) WakeTree(copy);
			return copy;
		}

		static void WakeTree(GameObject g)
		{
			if (!g.activeInHierarchy) return;
			WakeComponents(g);
			foreach (Transform t in g.transform.children.ToList()) WakeTree(t.gameObject);
		}

		static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject dst = new GameObject(src.name);
			dst.tag = src.tag;
			dst.layer = src.layer;
			dst.selfActive = src.selfActive;
			if (parent != null) dst.transform.SetParent(parent, false);
			dst.transform.localPosition = src.transform.localPosition;
			dst.transform.localRotation = src.transform.localRotation;
			dst.transform.localScale = src.transform.localScale;
			map[src] = dst;
			map[src.transform] = dst.transform;
			foreach (Component c in src.components)
				if (!(c is Transform)) map[c] = dst.AddComponent(c.GetType());
			foreach (Transform t in src.transform.children) CopyTree(t.gameObject, dst.transform, map);
			return dst;
		}

		/// <summary>
		/// Every public field is copied, even one marked NonSerialized, which Unity leaves at its
		/// initial value in the copy.
		/// </summary>
		static void CopyFields(Object src, Object dst, Dictionary<Object, Object> map)
		{
			if (src is Behaviour) ((Behaviour)dst).enabled = ((Behaviour)src).enabled;
			for (Type t = src.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (f.IsPublic || f.IsDefined(typeof(SerializeField), false))
						f.SetValue(dst, CopyValue(f.GetValue(src), map));
		}

		/// <summary>
		/// Values other than engine objects, arrays and generic lists are assigned as they are, so
		/// a clone shares a class-type field's object with the original. Unity deep-copies
		/// serializable ones and leaves the fields it does not serialize at their initial values.
		/// </summary>
		static object CopyValue(object v, Dictionary<Object, Object> map)
		{
			Object o = v as Object;
			if (o != null) return map.ContainsKey(o) ? map[o] : o;
			if (v is Array)
			{
				Array a = (Array)((Array)v).Clone();
				for (int i = 0; i < a.Length; i++) a.SetValue(CopyValue(a.GetValue(i), map), i);
				return a;
			}
			if (v is IList && v.GetType().IsGenericType)
			{
				IList l = (IList)Activator.CreateInstance(v.GetType());
				foreach (object e in (IList)v) l.Add(CopyValue(e, map));
				return l;
			}
			return v;
		}

		internal static MethodInfo[] Methods(Type type, string name)
		{
			string key = type.FullName + ":" + name;
			MethodInfo[] found;
			if (!methodCache.TryGetValue(key, out found))
			{
				List<MethodInfo> list = new List<MethodInfo>();
				for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
					list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(m => m.Name == name));
				methodCache[key] = found = list.ToArray();
			}
			return found;
		}

		// Calls a message method with no argument or with one, starting it as a coroutine when it is
		// one; false when the behaviour has no such method to take the argument.
		internal static bool Call(Behaviour b, string name, object arg = null)
		{
			foreach (MethodInfo m in Methods(b.GetType(), name))
			{
				ParameterInfo[] ps = m.GetParameters();
				if (ps.Length > 1 || (ps.Length == 1 && arg == null && ps[0].ParameterType.IsValueType)) continue;
				object r = Invoke(m, b, ps.Length == 0 ? null : new[] { Convert(arg, ps[0].ParameterType) });
				if (r is IEnumerator && b is MonoBehaviour) ((MonoBehaviour)b).StartCoroutine((IEnumerator)r);
				return true;
			}
			return false;
		}

		// As in Unity, an exception in a script is logged and the frame goes on.
		internal static object Invoke(MethodInfo m, object target, object[] args)
		{
			try { return m.Invoke(target, args); }
			catch (TargetInvocationException e) { LogException(e.InnerException); return null; }
		}

		internal static void LogException(Exception e)
		{
			Debug.Log(e.GetType().Name + ": " + e.Message + " " + (e.StackTrace ?? "").Split('\n').FirstOrDefault()?.Trim());
		}

		internal static object Convert(object value, Type type)
		{
			if (value == null || type.IsInstanceOfType(value)) return value;
			return System.Convert.ChangeType(value, type);
		}
	}
}
