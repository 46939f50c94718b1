// Stand-in for the Unity engine, the host that runs the game's scripts. The engine is no package of
// any registry, so this plain replacement holds only what the scripts call, plus the host's side:
// Engine.Frame runs one frame, Input.Hold/HoldMouse/SetAxis give input, GameObject.SendMessage
// delivers trigger messages (there is no physics), and Application, GUI.labels and
// AudioSource.lastPlayed tell what a player would get. Scenes are not written: LoadLevel records the
// name. There is no renderer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
	/// <summary>The host's side: the scene's objects and the frame loop.</summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new();
		internal static readonly List<GameObject> doomed = new();

		/// <summary>Empties the scene and resets clock, input, screen and what was recorded.</summary>
		public static void Reset()
		{
			objects.Clear();
			doomed.Clear();
			Time.time = Time.deltaTime = 0;
			Input.Reset();
			GUI.labels.Clear();
			Screen.width = 1920;
			Screen.height = 1080;
			Screen.lockCursor = false;
			Application.loadedLevelName = null;
			Application.quitRequested = false;
		}

		/// <summary>Runs one frame of the given length: Start, Update, due Invokes and coroutines,
		/// OnGUI, then the objects destroyed in it are removed.</summary>
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds;
			Time.time += seconds;
			Input.NextFrame();
			var live = objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			foreach (var b in live.Where(b => b.enabled && !b.started))
			{
				b.started = true;
				b.Call("Awake");
				b.Call("Start");
			}
			foreach (var b in live) if (b.enabled && b.started) b.Call("Update");
			foreach (var b in live) b.RunTimers();
			GUI.labels.Clear();
			foreach (var b in live) if (b.enabled && b.started) b.Call("OnGUI");
			foreach (var g in doomed)
			{
				g.transform.parent?.children.Remove(g.transform);
				Remove(g);
			}
			doomed.Clear();
		}

		static void Remove(GameObject g)
		{
			objects.Remove(g);
			foreach (var child in g.transform.children) Remove(child.gameObject);
		}

		internal static void Log(Exception e) => Console.WriteLine(e);
	}

	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>Removes a GameObject with its children at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject g) Engine.doomed.Add(g);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new();
		public string tag = "Untagged";
		public bool active = true;
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		internal bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		/// <summary>Finds an active object by its exact name.</summary>
		public static GameObject Find(string name) => Engine.objects.Find(g => g.name == name && g.activeInHierarchy);

		public void SendMessage(string methodName, object value) => Send("SendMessage", new[] { this }, methodName, value, SendMessageOptions.RequireReceiver);

		public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
		{
			var line = new List<GameObject>();
			for (var t = transform; t != null; t = t.parent) line.Add(t.gameObject);
			Send("SendMessageUpwards", line, methodName, value, options);
		}

		public void BroadcastMessage(string methodName) => Send("BroadcastMessage", Tree(), methodName, null, SendMessageOptions.RequireReceiver);

		IEnumerable<GameObject> Tree() => transform.children.SelectMany(c => c.gameObject.Tree()).Prepend(this);

		static void Send(string kind, IEnumerable<GameObject> to, string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (var b in to.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList()) received |= b.Call(methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver) Console.WriteLine($"{kind} {methodName} has no receiver!");
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public AudioSource audio => GetComponent<AudioSource>();
		public bool CompareTag(string tag) => gameObject.tag == tag;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		/// <summary>Finds a component on this object by its class name.</summary>
		public Component GetComponent(string type) => gameObject.components.Find(c => c.GetType().Name == type);
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		readonly List<(float at, string method, IEnumerator routine)> timers = new();

		/// <summary>Calls the named method time seconds of game time later.</summary>
		public void Invoke(string methodName, float time) => timers.Add((Time.time + time, methodName, null));

		public void StartCoroutine(IEnumerator routine)
		{
			try
			{
				if (routine.MoveNext()) timers.Add((Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0), null, routine));
			}
			catch (Exception e) { Engine.Log(e); }
		}

		internal void RunTimers()
		{
			foreach (var t in timers.FindAll(t => t.at <= Time.time))
			{
				timers.Remove(t);
				if (t.routine == null) Call(t.method);
				else StartCoroutine(t.routine);
			}
		}

		/// <summary>Calls the script's method of that name, if it has one; an exception is logged, as
		/// the engine does, and the frame goes on.</summary>
		internal bool Call(string methodName, object value = null)
		{
			var m = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m == null) return false;
			try
			{
				m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
			}
			catch (Exception e) { Engine.Log(e); }
			return true;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new();
		Transform _parent;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		/// <summary>Setting the parent keeps the world position and rotation.</summary>
		public Transform parent
		{
			get => _parent;
			set
			{
				var (p, r) = (position, rotation);
				_parent?.children.Remove(this);
				_parent = value;
				_parent?.children.Add(this);
				(position, rotation) = (p, r);
			}
		}

		public Transform root => _parent == null ? this : _parent.root;

		public Vector3 position
		{
			get => _parent == null ? localPosition : _parent.position + _parent.rotation * localPosition;
			set => localPosition = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * (value - _parent.position);
		}

		public Quaternion rotation
		{
			get => _parent == null ? localRotation : _parent.rotation * localRotation;
			set => localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value;
		}

		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value.x, value.y, value.z); }
	}

	public class Collider : Component { }

	public class Light : Behaviour { }

	public class Camera : Behaviour
	{
		public float fov = 60;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; set; }
		public AudioClip lastPlayed { get; private set; }
		public void Stop() => isPlaying = false;
		public void PlayOneShot(AudioClip clip) => lastPlayed = clip;
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) => (this.x, this.y) = (x, y);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
		internal Vector3(N.Vector3 v) : this(v.X, v.Y, v.Z) { }
		internal N.Vector3 n => new(x, y, z);

		public static Vector3 right => new(1, 0, 0);

		public void Normalize() => this = n.Length() > 1e-5f ? new Vector3(N.Vector3.Normalize(n)) : new Vector3();
		public static float Distance(Vector3 a, Vector3 b) => N.Vector3.Distance(a.n, b.n);
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => new(N.Vector3.Lerp(a.n, b.n, Math.Clamp(t, 0, 1)));
		public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.n + b.n);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.n - b.n);
		public static Vector3 operator *(Vector3 a, float d) => new(a.n * d);
		public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
	}

	/// <summary>Rotations in the engine's convention: Euler angles in degrees, z then x then y.</summary>
	public struct Quaternion
	{
		internal N.Quaternion q;
		Quaternion(N.Quaternion q) => this.q = q;

		internal static Quaternion identity => new(N.Quaternion.Identity);
		internal static Quaternion Inverse(Quaternion a) => new(N.Quaternion.Inverse(a.q));

		public static Quaternion AngleAxis(float angle, Vector3 axis) => new(N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis.n), angle * Mathf.Deg2Rad));

		public static Quaternion Euler(float x, float y, float z) =>
			AngleAxis(y, new Vector3(0, 1, 0)) * AngleAxis(x, Vector3.right) * AngleAxis(z, new Vector3(0, 0, 1));

		/// <summary>The rotation that turns the z axis to forward, with y kept up.</summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			if (forward.n.Length() < 1e-5f) return identity;
			var f = N.Vector3.Normalize(forward.n);
			var r = N.Vector3.Normalize(N.Vector3.Cross(N.Vector3.UnitY, f));
			var u = N.Vector3.Cross(f, r);
			return new(N.Quaternion.CreateFromRotationMatrix(new N.Matrix4x4(r.X, r.Y, r.Z, 0, u.X, u.Y, u.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1)));
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => new(N.Quaternion.Slerp(a.q, b.q, Math.Clamp(t, 0, 1)));

		/// <summary>The angles in degrees, each from 0 to 360.</summary>
		public Vector3 eulerAngles
		{
			get
			{
				var (w, x, y, z) = (q.W, q.X, q.Y, q.Z);
				float ax = MathF.Asin(Math.Clamp(2 * (w * x - y * z), -1, 1));
				float ay = MathF.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				float az = MathF.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				static float Deg(float rad) => (rad / Mathf.Deg2Rad % 360 + 360) % 360;
				return new Vector3(Deg(ax), Deg(ay), Deg(az));
			}
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) => new(a.q * b.q);
		public static Vector3 operator *(Quaternion a, Vector3 v) => new(N.Vector3.Transform(v.n, a.q));
	}

	public static class Mathf
	{
		public const float PI = MathF.PI;
		internal const float Deg2Rad = PI / 180;
		public static float Sin(float f) => MathF.Sin(f);
		public static float Min(float a, float b) => Math.Min(a, b);
		public static float Abs(float f) => Math.Abs(f);
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public enum KeyCode { Space, E, F }

	/// <summary>Keys and mouse buttons the host holds, and axes it sets. Down and up are true only in
	/// the frame the state changed.</summary>
	public static class Input
	{
		static HashSet<object> held = new(), before = new(), down = new(), up = new();
		static readonly Dictionary<string, float> axes = new();

		public static void Hold(KeyCode key, bool pressed) => Set(key, pressed);
		public static void HoldMouse(int button, bool pressed) => Set(button, pressed);
		public static void SetAxis(string axisName, float value) => axes[axisName] = value;

		static void Set(object key, bool on)
		{
			if (on) held.Add(key);
			else held.Remove(key);
		}

		internal static void NextFrame()
		{
			(down, up, before) = (held.Except(before).ToHashSet(), before.Except(held).ToHashSet(), held.ToHashSet());
		}

		internal static void Reset()
		{
			held.Clear(); before.Clear(); down.Clear(); up.Clear(); axes.Clear();
		}

		public static bool GetKey(KeyCode key) => held.Contains(key);
		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
		public static bool GetKeyUp(KeyCode key) => up.Contains(key);
		public static bool GetMouseButtonDown(int button) => down.Contains(button);
		public static bool GetMouseButtonUp(int button) => up.Contains(button);
		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static bool quitRequested { get; internal set; }

		/// <summary>Scenes are engine scenes and not part of the scripts: the load is recorded and printed.</summary>
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Console.WriteLine($"Scene loaded: {name}");
		}

		public static void Quit()
		{
			quitRequested = true;
			Console.WriteLine("Quit");
		}
	}

	public static class Screen
	{
		public static int width = 1920, height = 1080;
		public static bool lockCursor;
	}

	/// <summary>Where a label would be drawn; there is no renderer, so only the text is kept.</summary>
	public struct Rect
	{
		public Rect(float x, float y, float width, float height) { }
	}

	public static class GUI
	{
		/// <summary>The texts of the labels drawn in the last frame's OnGUI.</summary>
		public static readonly List<string> labels = new();
		public static void Label(Rect position, string text) => labels.Add(text);
	}
}
