// Stand-in for the Unity engine (namespace UnityEngine): the player loop and the static
// services that src/ calls, plus the hooks of the console host (scenes in build order, the live
// objects, one frame and its end, the quit flag, the input it sets). Nothing is drawn; logs are
// printed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>The host's hooks: scenes in build order, the live objects, one frame of the loop.</summary>
	public static class Engine
	{
		public static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static bool quit;
		static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();
		internal static List<(MonoBehaviour, IEnumerator)> waiting = new List<(MonoBehaviour, IEnumerator)>();
		internal static bool drawn;

		/// <summary>The components of that type on active objects, as they stand now.</summary>
		internal static List<T> Live<T>() => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToList();

		internal static void AwakeAll()
		{
			foreach (var b in Live<MonoBehaviour>())
				if (!b.awoken && b.gameObject.activeInHierarchy) { b.awoken = true; b.Send("Awake"); }
		}

		/// <summary>Awake, Start, Update; then, while time runs, one fixed step of time and of triggers and collisions; then its end.</summary>
		public static void Frame()
		{
			AwakeAll();
			foreach (var b in Live<MonoBehaviour>())
				if (b.enabled && !b.started && b.gameObject.activeInHierarchy) { b.started = true; b.Send("Start"); }
			foreach (var b in Live<MonoBehaviour>())
				if (b.enabled && b.gameObject.activeInHierarchy) b.Send("Update");
			if (Time.timeScale > 0)
			{
				Time.time += Time.timeScale / 60f;
				Physics();
			}
			EndOfFrame();
			Input.Clear();
		}

		/// <summary>The frame is drawn: only now can the screen be read, and the coroutines of active objects go on.</summary>
		public static void EndOfFrame()
		{
			var resumed = waiting;
			waiting = new List<(MonoBehaviour, IEnumerator)>();
			drawn = true;
			foreach (var (behaviour, routine) in resumed)
				if (behaviour.gameObject.activeInHierarchy && routine.MoveNext()) waiting.Add((behaviour, routine));
			drawn = false;
		}

		/// <summary>Each ordered pair of boxes that begins to overlap tells the first box's object about the second.</summary>
		static void Physics()
		{
			var boxes = Live<BoxCollider2D>();
			var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
			foreach (var a in boxes)
				foreach (var b in boxes)
					if (a != b && Overlap(a.transform.position, a.size, b.transform.position, b.size)) now.Add((a, b));
			var begun = now.Where(pair => !touching.Contains(pair)).ToList();
			touching = now;
			foreach (var (a, b) in begun)
				if (a.gameObject.activeInHierarchy && b.gameObject.activeInHierarchy)
				{
					if (a.isTrigger || b.isTrigger) a.gameObject.Send("OnTriggerEnter2D", b);
					else a.gameObject.Send("OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
				}
		}

		internal static bool Overlap(Vector3 p, Vector2 pSize, Vector3 q, Vector2 qSize) =>
			Math.Abs(p.x - q.x) * 2 < pSize.x + qSize.x && Math.Abs(p.y - q.y) * 2 < pSize.y + qSize.y;
	}

	public static class Application
	{
		public static int loadedLevel;

		public static void LoadLevel(string name) => LoadLevel(Engine.scenes.FindIndex(s => s.name == name));

		/// <summary>Destroys all but the kept objects, builds the scene, then wakes its behaviours.</summary>
		public static void LoadLevel(int index)
		{
			foreach (var o in Engine.objects.ToList())
				if (!o.kept) Object.Destroy(o);
			loadedLevel = index;
			Engine.scenes[index].build();
			Engine.AwakeAll();
		}

		public static void Quit() => Engine.quit = true;
	}

	public static class Time
	{
		public static float time;
		public static float timeScale = 1;
	}

	/// <summary>What the host sets holds for one frame.</summary>
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		public static bool mouseDown;
		public static KeyCode? keyDown, keyUp;

		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];
		public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
		public static bool GetKeyDown(KeyCode key) => keyDown == key;
		public static bool GetKeyUp(KeyCode key) => keyUp == key;

		internal static void Clear()
		{
			touches = new Touch[0];
			mouseDown = false;
			keyDown = keyUp = null;
		}
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public enum TouchPhase { Began, Ended, Canceled }

	public enum KeyCode { Escape }

	public static class Screen
	{
		public const int width = 480, height = 800;
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
	}

	public static class Physics2D
	{
		/// <summary>Of the active boxes that hold the point, the one nearest the camera (smallest z).</summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) => new RaycastHit2D
		{
			collider = Engine.Live<BoxCollider2D>().Where(b => Engine.Overlap(b.transform.position, b.size, origin, Vector2.zero))
				.OrderBy(b => b.transform.position.z).FirstOrDefault()
		};
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;
		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void DrawLine(Vector3 start, Vector3 end) { }
	}
}
