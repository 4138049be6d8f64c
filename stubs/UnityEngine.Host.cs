// Stand-in for the game engine (UnityEngine): scenes, the frame, GUI, input, saved preferences. Not the engine:
// a plain replacement written from the callers, drawing nothing. Host is what the example drives, in the
// engine's place: it registers scenes and prefabs, runs frames, and feeds taps, touches and tilts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	/// <summary>host: the engine's loop and scene list.</summary>
	public static class Host
	{
		public const float Step = 0.02f;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
		static readonly List<Routine> routines = new List<Routine>();
		internal static double clock;
		static object pendingLoad;
		internal static Vector2? click;
		internal static Touch? touch;

		/// <summary>The scene loaded last.</summary>
		public static string SceneName { get; private set; }

		/// <summary>What the last GUI pass drew as text.</summary>
		public static readonly List<string> Labels = new List<string>();

		/// <summary>What the game and the stand-ins printed, for the host to show.</summary>
		public static readonly List<string> Output = new List<string>();

		/// <summary>Exceptions that scripts threw; the engine logs them and goes on.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();

		public static void Print(string text) { Output.Add(text); }

		/// <summary>Registers a scene builder under the next build index.</summary>
		public static void AddScene(string name, Action build) { scenes.Add((name, build)); }

		public static void AddResource(string name, Object prefab) { resources[name] = prefab; }

		internal static Object Resource(string name)
		{
			return resources.TryGetValue(name, out Object o) ? o : null;
		}

		/// <summary>Takes an object and its children out of the scene: an asset that Find does not see.</summary>
		public static GameObject Prefab(GameObject go)
		{
			objects.Remove(go);
			foreach (Transform child in go.transform.children) Prefab(child.gameObject);
			return go;
		}

		/// <summary>Destroys every scene object, builds the scene, then Awake and Start on its scripts.</summary>
		public static void Load(object scene)
		{
			int index = scene is int i ? i : scenes.FindIndex(s => s.name == (string)scene);
			if (index < 0 || index >= scenes.Count)
			{
				Print("Level '" + scene + "' couldn't be loaded");
				return;
			}
			foreach (GameObject o in objects.Where(o => o.transform.parent == null).ToArray()) Destroy(o);
			DestroyMarked();
			objects.Clear();
			routines.Clear();
			resources.Clear();
			SceneName = scenes[index].name;
			Print("Loaded scene " + SceneName);
			scenes[index].build();
			RunStarts();
		}

		/// <summary>The scene's objects that are neither destroyed nor inactive.</summary>
		internal static IEnumerable<GameObject> Live()
		{
			return objects.Where(o => !o.destroyed && o.active);
		}

		static IEnumerable<MonoBehaviour> Scripts()
		{
			foreach (GameObject o in Live().ToArray())
				foreach (MonoBehaviour s in o.components.OfType<MonoBehaviour>().ToArray())
					if (!s.destroyed && o.active) yield return s;
		}

		static void RunStarts()
		{
			foreach (MonoBehaviour s in Scripts().ToArray()) Awake(s);
			foreach (MonoBehaviour s in Scripts().ToArray())
				if (!s.started && !s.destroyed)
				{
					s.started = true;
					Send(s, "Start");
				}
		}

		static void Awake(MonoBehaviour s)
		{
			if (s.awoken || s.destroyed || !s.gameObject.active) return;
			s.awoken = true;
			Send(s, "Awake");
		}

		internal static void Send(MonoBehaviour s, string message, params object[] args)
		{
			MethodInfo m = s.Message(message);
			if (m == null) return;
			try
			{
				if (m.Invoke(s, m.GetParameters().Length == 0 ? null : args) is IEnumerator routine) StartCoroutine(s, routine);
			}
			catch (TargetInvocationException e)
			{
				Errors.Add(e.InnerException);
				Print("Exception in " + s.GetType().Name + "." + message + ": " + Brief(e.InnerException));
			}
		}

		static string Brief(Exception e)
		{
			return e.GetType().Name + ": " + e.Message + " " + (e.StackTrace ?? "").Split('\n')[0].Trim();
		}

		static void SendAll(string message)
		{
			RunStarts();
			foreach (MonoBehaviour s in Scripts()) Send(s, message);
		}

		/// <summary>One frame of Host.Step seconds, scaled by Time.timeScale.</summary>
		public static void Frame()
		{
			Time.deltaTime = Step * Time.timeScale;
			clock += Time.deltaTime;
			Time.time = (float)clock;
			if (Time.timeScale > 0)
			{
				SendAll("FixedUpdate");
				Collide();
				DestroyMarked();
			}
			SendAll("Update");
			RunInvokes();
			RunRoutines();
			SendAll("LateUpdate");
			DestroyMarked();
			Labels.Clear();
			foreach (MonoBehaviour s in Scripts().ToArray())
			{
				GUI.matrix = Matrix4x4.identity;
				Send(s, "OnGUI");
			}
			DestroyMarked();
			click = null;
			touch = null;
			if (pendingLoad != null)
			{
				object scene = pendingLoad;
				pendingLoad = null;
				Load(scene);
			}
		}

		internal static void LoadLater(object scene) { pendingLoad = scene; }

		/// <summary>A tap at a screen point, y from the top, for the next GUI pass.</summary>
		public static void Click(float x, float y) { click = new Vector2(x, y); }

		/// <summary>A touch at a screen point, y from the top, for the next frame.</summary>
		public static void Touch(float x, float y)
		{
			touch = new Touch { position = new Vector2(x, Screen.height - y), phase = TouchPhase.Began };
		}

		static void RunInvokes()
		{
			foreach (MonoBehaviour s in Scripts().ToArray())
				foreach (MonoBehaviour.Invocation call in s.invocations.ToArray())
				{
					while (call.due <= clock + 1e-6 && !s.destroyed && s.invocations.Contains(call))
					{
						if (call.repeat > 0) call.due += call.repeat;
						else s.invocations.Remove(call);
						MethodInfo m = s.Message(call.method);
						if (m == null) Print("Trying to Invoke method: " + s.GetType().Name + "." + call.method + " couldn't be called.");
						else Send(s, call.method);
					}
				}
		}

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double resumeAt;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			if (Advance(r)) routines.Add(r);
			return new Coroutine();
		}

		/// <summary>Runs a routine to its next yield; false when it has ended.</summary>
		static bool Advance(Routine r)
		{
			try
			{
				if (!r.body.MoveNext()) return false;
			}
			catch (Exception e)
			{
				Errors.Add(e);
				Print("Exception in coroutine of " + r.owner.GetType().Name + ": " + Brief(e));
				return false;
			}
			r.resumeAt = r.body.Current is WaitForSeconds w ? clock + w.seconds : clock + 1e-9;
			return true;
		}

		static void RunRoutines()
		{
			foreach (Routine r in routines.ToArray())
			{
				if (r.owner.destroyed) routines.Remove(r);
				else if (r.resumeAt <= clock + 1e-6 && !Advance(r)) routines.Remove(r);
			}
		}

		internal static IEnumerable<Collider> Colliders()
		{
			return Live().Select(o => o.collider).Where(c => c);
		}

		static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();

		/// <summary>Boxes that begin to overlap, one of them with a Rigidbody, get OnCollisionEnter on both sides.</summary>
		static void Collide()
		{
			Collider[] all = Colliders().ToArray();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Length; i++)
				for (int j = i + 1; j < all.Length; j++)
				{
					Collider a = all[i], b = all[j];
					if (!a.rigidbody && !b.rigidbody || !a.bounds.Intersects(b.bounds)) continue;
					now.Add((a, b));
					if (contacts.Contains((a, b))) continue;
					Collision withB = new Collision { gameObject = b.gameObject, rigidbody = b.rigidbody };
					Collision withA = new Collision { gameObject = a.gameObject, rigidbody = a.rigidbody };
					Touched(a, withB);
					Touched(b, withA);
				}
			contacts = now;
		}

		static void Touched(Collider side, Collision with)
		{
			foreach (MonoBehaviour s in side.gameObject.components.OfType<MonoBehaviour>().ToArray()) Send(s, "OnCollisionEnter", with);
		}

		static readonly List<Object> marked = new List<Object>();

		/// <summary>Marks an object or component; it stays alive until the host carries out the marked destructions.</summary>
		internal static void Destroy(Object target)
		{
			if (target && !(target is Transform)) marked.Add(target);
		}

		/// <summary>After the physics step, after LateUpdate and at the end of the frame: what was marked, and what
		/// OnDisable marks meanwhile, goes.</summary>
		static void DestroyMarked()
		{
			while (marked.Count > 0)
			{
				Object target = marked[0];
				marked.RemoveAt(0);
				Remove(target);
			}
		}

		/// <summary>Takes an object and its children out of the scene; OnDisable runs on their scripts.</summary>
		static void Remove(Object target)
		{
			if (!target) return;
			if (target is Component c)
			{
				if (c is MonoBehaviour s && s.awoken && c.gameObject.active) Send(s, "OnDisable");
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			GameObject go = (GameObject)target;
			foreach (Transform child in go.transform.children.ToArray()) Remove(child.gameObject);
			foreach (MonoBehaviour s in go.components.OfType<MonoBehaviour>())
				if (s.awoken && go.active) Send(s, "OnDisable");
			foreach (Component part in go.components) part.destroyed = true;
			go.destroyed = true;
			objects.Remove(go);
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
		}

		/// <summary>Clones an object with its children and components into the scene; Awake runs at once.</summary>
		internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original is Component oc ? oc.gameObject : (GameObject)original;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject clone = Copy(source, null, map);
			clone.name = source.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach (KeyValuePair<Object, Object> pair in map.ToArray())
				if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
			foreach (MonoBehaviour s in map.Values.OfType<MonoBehaviour>().ToArray()) Awake(s);
			return map[original];
		}

		static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(source.name) { tag = source.tag };
			go.active = source.active;
			map[source] = go;
			map[source.transform] = go.transform;
			go.transform.parent = parent;
			go.transform.localPosition = source.transform.localPosition;
			go.transform.rotation = source.transform.rotation;
			go.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components.Skip(1))
			{
				Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
				go.Attach(copy);
				map[c] = copy;
			}
			foreach (Transform child in source.transform.children) Copy(child.gameObject, go.transform, map);
			return go;
		}

		/// <summary>Copies fields one by one; those that point inside the cloned hierarchy point at the clone's counterpart.</summary>
		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = f.GetValue(from);
					if (value is Object o && map.TryGetValue(o, out Object mapped)) value = mapped;
					else if (value is Array array)
					{
						Array copy = (Array)array.Clone();
						for (int i = 0; i < copy.Length; i++)
							if (copy.GetValue(i) is Object e && map.TryGetValue(e, out Object m)) copy.SetValue(m, i);
						value = copy;
					}
					f.SetValue(to, value);
				}
			to.Cloned();
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1;
	}

	public enum ScreenOrientation
	{
		LandscapeLeft,
		LandscapeRight
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int width { get { return 1024; } }
		public static int height { get { return 768; } }
		public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;
		public static bool fullScreen;
		public static int sleepTimeout;
	}

	public enum TouchPhase
	{
		Began
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		/// <summary>The device's tilt; the host sets it.</summary>
		public static Vector3 acceleration;

		public static int touchCount { get { return Host.touch.HasValue ? 1 : 0; } }

		public static Touch GetTouch(int index) { return Host.touch.Value; }
	}

	public class GUIStyle
	{
		public static implicit operator GUIStyle(string name) { return new GUIStyle(); }
	}

	/// <summary>The event a GUI pass handles: the host's one pass a frame is the repaint.</summary>
	public class Event
	{
		public static readonly Event current = new Event();

		public EventType type { get { return EventType.Repaint; } }
	}

	public enum EventType
	{
		Repaint
	}

	/// <summary>Draws nothing: buttons answer the host's click, labels keep their text for the host.</summary>
	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;

		/// <summary>The first button of a pass whose rect holds the click takes it.</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			if (!Host.click.HasValue || !position.Contains(matrix.Unapply(Host.click.Value))) return false;
			Host.click = null;
			return true;
		}

		public static void Label(Rect position, string text, GUIStyle style) { Record(text); }

		public static void Label(Rect position, Texture image) { if (image) Record("[" + image.name + "]"); }

		public static void Box(Rect position, string text, GUIStyle style) { Record(text); }

		static void Record(string text) { if (!string.IsNullOrEmpty(text)) Host.Labels.Add(text); }
	}

	public static class Application
	{
		/// <summary>Acts at the end of the frame.</summary>
		public static void LoadLevel(string name) { Host.LoadLater(name); }

		public static void LoadLevel(int index) { Host.LoadLater(index); }
	}

	public static class Resources
	{
		public static Object Load(string path) { return Host.Resource(path); }
	}

	public static class Debug
	{
		public static void Log(object message) { Host.Print(message == null ? "Null" : message.ToString()); }

		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	/// <summary>Kept in a file, so what is saved survives a restart.</summary>
	public static class PlayerPrefs
	{
		/// <summary>host: the file; the PLAYER_PREFS variable, or player.prefs in the working folder.</summary>
		public static string path = Environment.GetEnvironmentVariable("PLAYER_PREFS") ?? "player.prefs";

		static string loadedFrom;
		static Dictionary<string, JsonElement> values;

		static Dictionary<string, JsonElement> Values()
		{
			if (loadedFrom != path)
			{
				loadedFrom = path;
				values = File.Exists(path)
					? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(path))
					: new Dictionary<string, JsonElement>();
			}
			return values;
		}

		static void Set(string key, object value)
		{
			Values()[key] = JsonSerializer.SerializeToElement(value);
			Save();
		}

		static void Save() { File.WriteAllText(path, JsonSerializer.Serialize(values)); }

		public static string GetString(string key)
		{
			return Values().TryGetValue(key, out JsonElement v) && v.ValueKind == JsonValueKind.String ? v.GetString() : "";
		}

		public static int GetInt(string key)
		{
			return Values().TryGetValue(key, out JsonElement v) && v.ValueKind == JsonValueKind.Number ? v.GetInt32() : 0;
		}

		public static void SetString(string key, string value) { Set(key, value ?? ""); }

		public static void SetInt(string key, int value) { Set(key, value); }

		public static bool HasKey(string key) { return Values().ContainsKey(key); }

		public static void DeleteKey(string key)
		{
			if (Values().Remove(key)) Save();
		}
	}

	public enum iPhoneKeyboardType
	{
		Default
	}

	/// <summary>The on-screen keyboard: the host types into the open one.</summary>
	public class iPhoneKeyboard
	{
		public static bool autorotateToPortrait, autorotateToPortraitUpsideDown, autorotateToLandscapeLeft, autorotateToLandscapeRight;

		/// <summary>host: the keyboard open now, if any.</summary>
		public static iPhoneKeyboard open;

		public string text;
		public bool done;

		public bool active { get { return open == this; } }

		public static iPhoneKeyboard Open(string text, iPhoneKeyboardType type)
		{
			Host.Print("[keyboard] open");
			return open = new iPhoneKeyboard { text = text };
		}

		/// <summary>host: types the text and finishes.</summary>
		public void Type(string typed)
		{
			text = typed;
			done = true;
			open = null;
		}
	}
}
