// Stand-in for the game engine (UnityEngine): objects, components and scripts. Not the engine: a plain
// replacement written from the callers; nothing is drawn or heard. Host members are marked "host".
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

		/// <summary>A destroyed object compares equal to null, as in the engine.</summary>
		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return !IsNull(o); }

		public static void Destroy(Object obj) { Host.Destroy(obj); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Host.Instantiate(original, position, rotation);
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool activeSelf = true;

		public string tag = "Untagged";

		/// <summary>host: a new object in the running scene, with its Transform.</summary>
		public GameObject(string name)
		{
			this.name = name;
			Attach(new Transform());
			Host.objects.Add(this);
		}

		internal void Attach(Component c)
		{
			c.owner = this;
			components.Add(c);
		}

		/// <summary>host</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			Attach(c);
			return c;
		}

		public Transform transform { get { return (Transform)components[0]; } }

		/// <summary>Deactivating an object stops its sound, as in the engine.</summary>
		public bool active
		{
			get { return activeSelf; }
			set
			{
				activeSelf = value;
				if (!value && audio) audio.Stop();
			}
		}

		public void SetActiveRecursively(bool state)
		{
			active = state;
			foreach (Transform child in transform.children.ToArray()) child.gameObject.SetActiveRecursively(state);
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
		}

		/// <summary>host</summary>
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		/// <summary>An active scene object by name; "a/b" walks from an object a to its child b.</summary>
		public static GameObject Find(string name)
		{
			string[] path = name.Split('/');
			foreach (GameObject o in Host.Live())
			{
				if (o.name != path[0] || (path.Length > 1 && o.transform.parent != null)) continue;
				Transform t = path.Length > 1 ? o.transform.Find(string.Join("/", path.Skip(1))) : o.transform;
				if (t != null && t.gameObject.active) return t.gameObject;
			}
			return null;
		}

		/// <summary>
		/// Any tag string is accepted here: an unknown tag gives null, or an empty array below.
		/// Unity throws when the tag is not defined.
		/// </summary>
		public static GameObject FindWithTag(string tag) { return Host.Live().FirstOrDefault(o => o.tag == tag); }

		public static GameObject[] FindGameObjectsWithTag(string tag) { return Host.Live().Where(o => o.tag == tag).ToArray(); }
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public Animation animation { get { return owner.animation; } }
		public AudioSource audio { get { return owner.audio; } }
		public Renderer renderer { get { return owner.renderer; } }
		public Collider collider { get { return owner.collider; } }
		public Rigidbody rigidbody { get { return owner.rigidbody; } }
		public GUITexture guiTexture { get { return owner.guiTexture; } }

		public Component GetComponent(Type type) { return owner.GetComponent(type); }

		/// <summary>Called on a clone after its fields were copied.</summary>
		internal virtual void Cloned() { }
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		/// <summary>Setting the parent keeps the world position.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = world;
			}
		}

		/// <summary>The parent's position plus the local offset; rotations are not inherited.</summary>
		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Vector3 eulerAngles { set { rotation = Quaternion.Euler(value); } }

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				t = t.children.FirstOrDefault(c => c.name == part);
				if (t == null) return null;
			}
			return t;
		}

		public void Translate(float x, float y, float z) { position = position + rotation * new Vector3(x, y, z); }

		public void Rotate(Vector3 eulerAngles) { rotation = rotation * Quaternion.Euler(eulerAngles); }

		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }

		public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position); }
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal readonly List<Invocation> invocations = new List<Invocation>();

		internal class Invocation
		{
			public string method;
			public double due;
			public float repeat;
		}

		public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, -1); }

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			invocations.Add(new Invocation { method = methodName, due = Host.clock + time, repeat = repeatRate });
		}

		public void CancelInvoke(string methodName) { invocations.RemoveAll(i => i.method == methodName); }

		public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartCoroutine(this, routine); }

		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>The script's own method of that name, public or not.</summary>
		internal MethodInfo Message(string method)
		{
			Type type = GetType();
			if (!messages.TryGetValue((type, method), out MethodInfo info))
			{
				for (Type t = type; info == null && t != typeof(MonoBehaviour); t = t.BaseType)
					info = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == method);
				messages[(type, method)] = info;
			}
			return info;
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public class AnimationState
	{
		public string name;
		public float length;
		public bool loop;
	}

	/// <summary>Clips that the host adds by name and length; transforms are not animated.</summary>
	public sealed class Animation : Component
	{
		internal List<AnimationState> clips = new List<AnimationState>();
		AnimationState playing;
		double startedAt;

		/// <summary>host</summary>
		public void AddClip(string name, float length, bool loop = false)
		{
			clips.Add(new AnimationState { name = name, length = length, loop = loop });
		}

		/// <summary>host: seconds since the playing clip started.</summary>
		public float time { get { return (float)(Host.clock - startedAt); } }

		/// <summary>
		/// Plays the first clip that was added. Unity's Play() plays the component's default clip.
		/// </summary>
		public bool Play() { return clips.Count > 0 && Play(clips[0].name); }

		public bool Play(string name)
		{
			playing = this[name];
			startedAt = Host.clock;
			return playing != null;
		}

		public void Stop() { playing = null; }

		public bool IsPlaying(string name)
		{
			return playing != null && playing.name == name && (playing.loop || Host.clock - startedAt < playing.length);
		}

		public bool isPlaying { get { return playing != null && IsPlaying(playing.name); } }

		public AnimationState this[string name] { get { return clips.FirstOrDefault(c => c.name == name); } }

		internal override void Cloned()
		{
			clips = new List<AnimationState>(clips);
			playing = null;
		}
	}

	/// <summary>Plays nothing: it only knows whether it was started.</summary>
	public sealed class AudioSource : Component
	{
		bool playing;

		public void Play() { if (gameObject.active) playing = true; }
		public void Stop() { playing = false; }
		public bool isPlaying { get { return playing; } }
	}

	public class Texture : Object
	{
		public float mipMapBias;
		public int anisoLevel;

		/// <summary>host: a blank placeholder texture.</summary>
		public Texture(string name) { this.name = name; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(string name) : base(name) { }
	}

	public class Material : Object
	{
		public Texture mainTexture;
		public Color color = Color.white;
		/// <summary>
		/// The body is empty, so the offset is ignored. Unity sets the texture's offset on the
		/// material.
		/// </summary>
		public void SetTextureOffset(string propertyName, Vector2 offset) { }
	}

	/// <summary>Draws nothing; its bounds are a box of the size the host sets around its position.</summary>
	public sealed class Renderer : Component
	{
		public Material material = new Material();
		public Vector3 size = Vector3.one;

		public Bounds bounds { get { return new Bounds(transform.position, size); } }

		internal override void Cloned()
		{
			material = new Material { mainTexture = material.mainTexture, color = material.color };
		}
	}

	public sealed class GUITexture : Component
	{
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;
		public Texture texture;
	}

	public sealed class Font : Object
	{
		public Material material = new Material();
	}

	public sealed class TextMesh : Component
	{
		public string text = "";
		public Font font = new Font();
	}

	/// <summary>An axis-aligned box of the size the host sets, around its transform's position.</summary>
	public sealed class Collider : Component
	{
		public Vector3 size = Vector3.one;

		public Bounds bounds { get { return new Bounds(transform.position, size); } }
	}

	public sealed class Rigidbody : Component
	{
		public float sleepVelocity;
		public bool freezeRotation;
	}

	public sealed class Collision
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get; internal set; }
	}

	public static class Physics
	{
		/// <summary>The nearest box that the ray enters within distance; a box it starts inside is passed over.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit { distance = float.MaxValue };
			foreach (Collider c in Host.Colliders())
			{
				Bounds b = c.bounds;
				float enter = float.MinValue, exit = float.MaxValue;
				bool hit = true;
				float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
				float[] lo = { b.min.x, b.min.y, b.min.z }, hi = { b.max.x, b.max.y, b.max.z };
				for (int i = 0; i < 3 && hit; i++)
				{
					if (Math.Abs(d[i]) < 1e-6f)
					{
						hit = o[i] >= lo[i] && o[i] <= hi[i];
						continue;
					}
					float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
					enter = Math.Max(enter, Math.Min(t1, t2));
					exit = Math.Min(exit, Math.Max(t1, t2));
					hit = enter <= exit;
				}
				// A ray that starts inside the box enters it behind its origin.
				if (hit && enter > 0 && enter <= distance && enter < hitInfo.distance)
					hitInfo = new RaycastHit { collider = c, distance = enter };
			}
			return hitInfo.collider != null;
		}
	}
}
