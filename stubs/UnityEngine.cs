// Stand-in for the Unity engine (UnityEngine): not Unity, only the plain part of it that the game's
// scripts call, so that they run: objects with fake-null, components, a fixed-step frame loop with
// Awake/Start/Update and coroutines, PlayerPrefs kept in a file, and small value types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static bool operator ==(Object a, Object b) { return IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public override bool Equals(object o) { return o is Object ob ? this == ob : o == null && destroyed; }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

		/// <summary>Takes effect at the end of the frame, as in the engine.</summary>
		public static void Destroy(Object o) { if (!IsNull(o)) Engine.toDestroy.Add(o); }
		public static void DontDestroyOnLoad(Object o) { Engine.GameObjectOf(o).transform.root.gameObject.keepOnLoad = true; }
		public static T Instantiate<T>(T original) where T : Object { return (T)Engine.Instantiate(original); }
		/// <summary>
		/// The rotation argument is ignored, as this stub keeps no rotation; Unity sets the copy's
		/// rotation to it.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object o = Engine.Instantiate(original);
			Engine.GameObjectOf(o).transform.position = position;
			return o;
		}
		public static Object FindObjectOfType(Type type) { return Engine.ActiveComponents().FirstOrDefault(type.IsInstanceOfType); }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		internal bool keepOnLoad, isAsset;
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, false) { }
		internal GameObject(string name, bool asset)
		{
			this.name = name;
			isAsset = asset;
			// Every object gets a RectTransform here, even outside a canvas; in Unity a plain
			// GameObject gets a Transform.
			components.Add(new RectTransform { gameObject = this });
			if (!asset) Engine.objects.Add(this);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			// Only Awake is sent, to components not yet awoken; Unity also sends OnEnable on
			// activation and OnDisable on deactivation.
			if (value) Engine.AwakeTree(this);
		}
		public T GetComponent<T>() where T : class { return components.FirstOrDefault(c => c is T && !c.destroyed) as T; }
		public Component GetComponent(Type type) { return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed); }
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (!isAsset && activeInHierarchy) Engine.Awake(c);
			return c;
		}
		/// <summary>
		/// Matches the whole name only; Unity's Find also accepts a slash-separated path through
		/// the hierarchy.
		/// </summary>
		public static GameObject Find(string name) { return Engine.objects.FirstOrDefault(g => g.name == name && !g.destroyed && g.activeInHierarchy); }
		public static GameObject FindGameObjectWithTag(string tag) { return Engine.objects.FirstOrDefault(g => g.tag == tag && !g.destroyed && g.activeInHierarchy); }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		internal Component CloneRaw() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator root;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal string name;
		internal float resumeAt;
		internal int resumeFrame;
		internal bool done;
	}

	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine, null); }
		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return Engine.StartCoroutine(this, (IEnumerator)m.Invoke(this, null), methodName);
		}
		public void StopCoroutine(string methodName) { foreach (Coroutine c in Engine.coroutines) if (c.owner == this && c.name == methodName) c.done = true; }
		public void StopCoroutine(IEnumerator routine) { foreach (Coroutine c in Engine.coroutines) if (c.root == routine) c.done = true; }
		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localScale = Vector3.one;
		/// <summary>
		/// A plain field: moving or reparenting a parent never moves its children here, unlike
		/// Unity, where position is worked out through the parents.
		/// </summary>
		public Vector3 position;

		public Transform parent { get { return parentTransform; } set { SetParent(value, true); } }
		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		/// <summary>
		/// worldPositionStays is ignored and no position or scale is changed; Unity adjusts the
		/// local values when it is true so the world placement holds.
		/// </summary>
		public void SetParent(Transform p, bool worldPositionStays)
		{
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = p;
			if (p != null) p.children.Add(this);
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 pivot = new Vector2(0.5f, 0.5f);
	}

	/// <summary>The frame loop and object store behind the stand-in.</summary>
	public static class Engine
	{
		public const float FrameTime = 0.02f;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> toDestroy = new List<Object>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Action> later = new List<Action>();
		internal static string pendingScene;
		public static bool quit;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Clears every object, coroutine and static of the stand-in, for a new start.</summary>
		public static void Reset()
		{
			foreach (GameObject g in objects)
			{
				g.destroyed = true;
				foreach (Component c in g.components) c.destroyed = true;
			}
			objects.Clear(); toDestroy.Clear(); coroutines.Clear(); later.Clear();
			pendingScene = null; quit = false;
			Time.frameCount = 0; Time.time = 0;
			Input.keysDown.Clear();
			PlayerPrefs.Load();
			UnityEngine.SceneManagement.SceneManager.Reset();
			Resources.cache.Clear();
		}

		/// <summary>Runs an answer of an outside service at the start of the next frame, as a callback arrives.</summary>
		public static void Later(Action action) { later.Add(action); }

		internal static GameObject GameObjectOf(Object o) { return o as GameObject ?? ((Component)o).gameObject; }

		internal static IEnumerable<Component> ActiveComponents()
		{
			return objects.ToList().Where(g => !g.destroyed && g.activeInHierarchy).SelectMany(g => g.components.ToList()).Where(c => !c.destroyed);
		}

		static MethodInfo Method(Type t, string name)
		{
			if (!methods.TryGetValue((t, name), out MethodInfo m))
			{
				for (Type k = t; k != null && m == null; k = k.BaseType)
					m = k.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				methods[(t, name)] = m;
			}
			return m;
		}

		/// <summary>Calls a script's message; an exception is printed and the frame goes on, as in the engine.</summary>
		internal static void Send(MonoBehaviour b, string message)
		{
			MethodInfo m = Method(b.GetType(), message);
			if (m == null) return;
			try
			{
				object r = m.Invoke(b, null);
				if (r is IEnumerator e) b.StartCoroutine(e);
			}
			catch (TargetInvocationException ex) { Report(ex.InnerException); }
		}

		internal static void Report(Exception ex) { Console.Error.WriteLine("Exception: " + ex); }

		internal static void Awake(Component c)
		{
			if (c is MonoBehaviour b && !b.awoken) { b.awoken = true; Send(b, "Awake"); }
		}

		internal static void AwakeTree(GameObject g)
		{
			if (g.isAsset || !g.activeInHierarchy) return;
			foreach (Component c in g.components.ToList()) Awake(c);
			foreach (Transform t in g.transform.children.ToList()) AwakeTree(t.gameObject);
		}

		internal static Object Instantiate(Object original)
		{
			GameObject src = GameObjectOf(original);
			var map = new Dictionary<Object, Object>();
			GameObject copy = CloneTree(src, map);
			copy.name = src.name + "(Clone)";
			foreach (Object o in map.Values)
				if (o is Component c && !(c is Transform)) Remap(c, map);
			AwakeTree(copy);
			return map[original];
		}

		static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
		{
			var go = new GameObject(src.name) { tag = src.tag, activeSelf = src.activeSelf };
			map[src] = go;
			var t = (RectTransform)go.transform;
			t.localScale = src.transform.localScale;
			t.position = src.transform.position;
			t.pivot = ((RectTransform)src.transform).pivot;
			map[src.transform] = t;
			foreach (Component c in src.components.Skip(1))
			{
				Component k = c.CloneRaw();
				k.gameObject = go;
				if (k is MonoBehaviour b) b.awoken = b.started = false;
				go.components.Add(k);
				map[c] = k;
			}
			foreach (Transform child in src.transform.children)
				CloneTree(child.gameObject, map).transform.SetParent(t, false);
			return go;
		}

		static void Remap(Component c, Dictionary<Object, Object> map)
		{
			for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(c);
					if (v is Object o && map.TryGetValue(o, out Object n)) f.SetValue(c, n);
					else if (v is Object[] arr && arr.Any(a => a != null && map.ContainsKey(a)))
					{
						var copy = (Object[])arr.Clone();
						for (int i = 0; i < copy.Length; i++) if (copy[i] != null && map.TryGetValue(copy[i], out Object m)) copy[i] = m;
						f.SetValue(c, copy);
					}
				}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			var c = new Coroutine { owner = owner, root = routine, name = name };
			c.stack.Push(routine);
			coroutines.Add(c);
			Step(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			while (!c.done)
			{
				IEnumerator top = c.stack.Peek();
				bool moved;
				try { moved = top.MoveNext(); }
				catch (Exception ex) { Report(ex); c.done = true; return; }
				if (c.done) return;
				if (!moved)
				{
					c.stack.Pop();
					if (c.stack.Count == 0) c.done = true;
					continue;
				}
				object cur = top.Current;
				if (cur is IEnumerator nested) { c.stack.Push(nested); continue; }
				if (cur is WWW) continue;
				c.resumeAt = cur is WaitForSeconds w ? Time.time + w.seconds : 0;
				c.resumeFrame = Time.frameCount + 1;
				return;
			}
		}

		/// <summary>Runs one frame: a scene load asked for, Start, Update, coroutines, then deferred destroys.</summary>
		public static void Frame()
		{
			LoadPendingScene();
			foreach (Action action in later.ToList())
			{
				later.Remove(action);
				try { action(); }
				catch (Exception ex) { Report(ex); }
			}
			Time.frameCount++;
			Time.time = Time.frameCount * FrameTime;
			// Only Start and Update are sent in a frame; Unity also sends FixedUpdate, LateUpdate
			// and others, which never run here.
			List<MonoBehaviour> live = ActiveComponents().OfType<MonoBehaviour>().Where(b => b.enabled).ToList();
			foreach (MonoBehaviour b in live)
				if (!b.started && !b.destroyed) { b.started = true; Send(b, "Start"); }
			foreach (MonoBehaviour b in live)
				if (!b.destroyed && b.enabled && b.gameObject.activeInHierarchy) Send(b, "Update");
			foreach (Coroutine c in coroutines.ToList())
			{
				if (c.done) continue;
				if (c.owner == null || !c.owner.gameObject.activeInHierarchy) { c.done = true; continue; }
				if (Time.frameCount >= c.resumeFrame && Time.time >= c.resumeAt - 1e-4f) Step(c);
			}
			coroutines.RemoveAll(c => c.done);
			Input.keysDown.Clear();
			EndOfFrame();
		}

		internal static void EndOfFrame()
		{
			while (toDestroy.Count > 0)
			{
				List<Object> list = toDestroy.ToList();
				toDestroy.Clear();
				foreach (Object o in list) DestroyNow(o);
			}
			// PlayerPrefs are written to disk at the end of every frame that changed them; Unity
			// writes them on PlayerPrefs.Save or on quitting.
			PlayerPrefs.SaveIfChanged();
		}

		/// <summary>A load destroys every object not kept with DontDestroyOnLoad, then the new scene's objects come in.</summary>
		internal static void LoadPendingScene()
		{
			if (pendingScene == null) return;
			string scene = pendingScene;
			pendingScene = null;
			foreach (GameObject g in objects.ToList()) if (g.transform.parent == null && !g.keepOnLoad) DestroyNow(g);
			UnityEngine.SceneManagement.SceneManager.Loaded(scene);
		}

		static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			if (o is GameObject g)
			{
				foreach (Transform t in g.transform.children.ToList()) DestroyNow(t.gameObject);
				g.transform.SetParent(null, false);
				foreach (Component c in g.components) c.destroyed = true;
				g.destroyed = true;
				objects.Remove(g);
			}
			else if (o is Component c)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}
	}

	public static class Time
	{
		public static float time;
		/// <summary>
		/// Every frame lasts exactly 0.02 seconds, so 50 frames make one second; in Unity deltaTime
		/// is the measured length of the last frame.
		/// </summary>
		public static float deltaTime { get { return Engine.FrameTime; } }
		public static int frameCount;
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		public static void Press(KeyCode key) { keysDown.Add(key); }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
	}

	/// <summary>Kept in prefs.json under the folder named by PLAYER_DATA (the working folder when unset).</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values = new Dictionary<string, string>();
		static bool changed;
		static string FilePath { get { return Path.Combine(Environment.GetEnvironmentVariable("PLAYER_DATA") ?? ".", "prefs.json"); } }

		internal static void Load()
		{
			values = File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath)) : new Dictionary<string, string>();
			changed = false;
		}
		internal static void SaveIfChanged()
		{
			if (!changed) return;
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
			File.WriteAllText(FilePath, JsonSerializer.Serialize(values));
			changed = false;
		}
		static void Set(string key, string value) { values[key] = value; changed = true; }
		public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : defaultValue; }
		public static void SetInt(string key, int value) { Set(key, value.ToString()); }
		public static void SetString(string key, string value) { Set(key, value); }
		public static void DeleteKey(string key) { changed |= values.Remove(key); }
	}

	public class TextAsset : Object
	{
		public string text;
	}

	/// <summary>Reads the Resources folder beside the program: .prefab files as GameObjects, .json files as TextAssets.</summary>
	public static class Resources
	{
		internal static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
		public static string Folder { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }

		public static Object Load(string path)
		{
			if (cache.TryGetValue(path, out Object o)) return o;
			string file = Path.Combine(Folder, path);
			if (File.Exists(file + ".prefab")) o = Prefab.Read(File.ReadAllLines(file + ".prefab"));
			else if (File.Exists(file + ".json")) o = new TextAsset { name = path, text = File.ReadAllText(file + ".json") };
			return cache[path] = o;
		}
		public static T Load<T>(string path) where T : Object { return Load(path) as T; }
		public static void UnloadUnusedAssets() { cache.Clear(); }
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		/// <summary>
		/// Always reports a local network, so offline branches never run here; Unity reports the
		/// device's actual connection.
		/// </summary>
		public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
		/// <summary>
		/// Only prints the address; Unity opens it in the system's browser or handler.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("Opening address: " + url); }
		/// <summary>
		/// Only sets a flag that ends the command loop; Unity closes the application (and is
		/// ignored in the editor).
		/// </summary>
		public static void Quit() { Engine.quit = true; }
	}

	public static class QualitySettings
	{
		public static int vSyncCount;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
	}

	public static class Mathf
	{
		public static float Ceil(float f) { return (float)Math.Ceiling(f); }
		public static int FloorToInt(float f) { return (int)Math.Floor(f); }
		public static float Max(float a, float b) { return Math.Max(a, b); }
		public static float Min(float a, float b) { return Math.Min(a, b); }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		/// <summary>
		/// Components are compared exactly; Unity's == treats vectors as equal when they differ by
		/// a very small amount.
		/// </summary>
		public static bool operator ==(Vector3 a, Vector3 b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals(object o) { return o is Vector3 v && v == this; }
		public override int GetHashCode() { return HashCode.Combine(x, y, z); }
		public override string ToString() { return "(" + x.ToString("F1") + ", " + y.ToString("F1") + ", " + z.ToString("F1") + ")"; }
	}

	public struct Quaternion
	{
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color green { get { return new Color(0, 1, 0); } }
		public static Color white { get { return new Color(1, 1, 1); } }
		public static Color clear { get { return new Color(0, 0, 0, 0); } }
		public static bool operator ==(Color x, Color y) { return x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a; }
		public static bool operator !=(Color x, Color y) { return !(x == y); }
		public override bool Equals(object o) { return o is Color c && c == this; }
		public override int GetHashCode() { return HashCode.Combine(r, g, b, a); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	/// <summary>Pixels kept in memory, row by row from the bottom left.</summary>
	public class Texture2D : Object
	{
		public int width, height;
		Color[] pixels;
		public Texture2D(int width, int height) { this.width = width; this.height = height; pixels = new Color[width * height]; }
		public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
		{
			var block = new Color[blockWidth * blockHeight];
			for (int row = 0; row < blockHeight; row++)
				for (int col = 0; col < blockWidth; col++) block[row * blockWidth + col] = pixels[(y + row) * width + x + col];
			return block;
		}
		public void SetPixel(int x, int y, Color color) { pixels[y * width + x] = color; }
		public void Apply() { }
	}

	public class Sprite : Object
	{
		public Texture2D texture;
		/// <summary>
		/// The rect, pivot and pixels-per-unit are dropped and only the texture is kept; Unity's
		/// sprite keeps them all.
		/// </summary>
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) { return new Sprite { texture = texture }; }
	}

	/// <summary>No network here: a download finishes at once with an empty texture.</summary>
	public class WWW
	{
		public string url;
		public WWW(string url) { this.url = url; }
		public Texture2D texture { get { return new Texture2D(1, 1); } }
	}

	public class Animator : Behaviour
	{
		public float speed = 1f;
		public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		/// <summary>
		/// Parameters are only recorded and nothing is animated; Unity's Animator drives its state
		/// machine from them.
		/// </summary>
		public void SetInteger(string parameter, int value) { parameters[parameter] = value; }
		public void SetBool(string parameter, bool value) { parameters[parameter] = value; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop, mute, isPlaying;
		/// <summary>
		/// No sound is produced: Play only sets isPlaying, which stays true until Stop, and
		/// PlayOneShot does nothing; in Unity isPlaying turns false when a clip ends.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip c) { }
	}

	public class BoxCollider2D : Behaviour { }

	public class ParticleSystem : Component { }

	public class TextMesh : Component
	{
		public string text = "";
	}

	public static class JsonUtility
	{
		/// <summary>Sets the object's public fields from the JSON object's members of the same name.</summary>
		public static void FromJsonOverwrite(string json, object objectToOverwrite)
		{
			using JsonDocument doc = JsonDocument.Parse(json);
			foreach (JsonProperty p in doc.RootElement.EnumerateObject())
			{
				FieldInfo f = objectToOverwrite.GetType().GetField(p.Name);
				// Only public fields are filled here; Unity also fills private fields marked
				// SerializeField.
				if (f != null) f.SetValue(objectToOverwrite, p.Value.Deserialize(f.FieldType));
			}
		}
	}

	[AttributeUsage(AttributeTargets.Method)]
	public class RuntimeInitializeOnLoadMethodAttribute : Attribute { }

	/// <summary>Forwards to the active social platform.</summary>
	public static class Social
	{
		/// <summary>
		/// Null until a platform is set, so the forwarding calls below throw before that; Unity
		/// starts with a default local platform.
		/// </summary>
		public static UnityEngine.SocialPlatforms.ISocialPlatform Active;
		public static UnityEngine.SocialPlatforms.ILocalUser localUser { get { return Active.localUser; } }
		public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { Active.ReportProgress(achievementID, progress, callback); }
		public static void ShowAchievementsUI() { Active.ShowAchievementsUI(); }
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface IUserProfile
	{
		string userName { get; }
		string id { get; }
		bool isFriend { get; }
		UnityEngine.Texture2D image { get; }
	}

	public interface ILocalUser : IUserProfile
	{
		void Authenticate(Action<bool> callback);
		bool authenticated { get; }
	}

	public interface IScore
	{
		string userID { get; }
		long value { get; }
		string formattedValue { get; }
		int rank { get; }
		DateTime date { get; }
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportScore(long score, string board, Action<bool> callback);
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
		void ShowAchievementsUI();
	}
}

namespace UnityEngine.SocialPlatforms.GameCenter { }

namespace UnityEngine.Networking { }

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	public enum LoadSceneMode { Single }

	public static class SceneManager
	{
		static string active = "";
		public static event Action<Scene, LoadSceneMode> sceneLoaded;
		public static Scene GetActiveScene() { return new Scene { name = active }; }
		/// <summary>Loads at the start of the next frame.</summary>
		public static void LoadScene(string sceneName) { Engine.pendingScene = sceneName; }
		internal static void Loaded(string sceneName)
		{
			active = sceneName;
			sceneLoaded?.Invoke(new Scene { name = sceneName }, LoadSceneMode.Single);
		}
		internal static void Reset() { active = ""; sceneLoaded = null; }
	}
}
