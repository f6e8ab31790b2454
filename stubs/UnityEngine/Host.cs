// Stand-in for Unity's engine (not Unity's code): its frame loop, and a small surface of its own
// for the host in example/, which is not Unity's API: register the scene builders, load a scene,
// step one frame, set the next frame's input and clear PlayerPrefs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public const float frame = 0.02f;

		/// <summary>
		/// Host surface: builds scene n into the emptied scene; Application.LoadLevel uses it.
		/// </summary>
		public static Action<int> scenes;
		public static int scene { get; private set; }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly HashSet<GameObject> doomed = new HashSet<GameObject>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<Repeat> invokes = new List<Repeat>();
		static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static double clock;
		internal static int nextScene = -1;
		static int frames;

		/// <summary>
		/// Host surface: replaces the scene with scene n; every Awake runs, then every Start.
		/// </summary>
		public static void Load(int n)
		{
			foreach (var g in objects)
				g.destroyed = true;
			objects.Clear();
			doomed.Clear();
			routines.Clear();
			invokes.Clear();
			touching.Clear();
			nextScene = -1;
			scene = n;
			scenes(n);
			Wake();
		}

		/// <summary>
		/// Host surface: keeps an object out of the scene, to be cloned by Instantiate.
		/// </summary>
		public static GameObject Prefab(GameObject go)
		{
			objects.Remove(go);
			return go;
		}

		public static void Hold(string key) { Input.held.Add(key); }
		public static void Release(string key)
		{
			Input.held.Remove(key);
			Input.released.Add(key);
		}
		public static void Mouse(Vector3 position, bool released)
		{
			Input.mousePosition = position;
			Input.mouseUp = released;
		}
		public static void ClearPrefs() { PlayerPrefs.keys.Clear(); }

		/// <summary>
		/// Host surface: one frame. While time runs: FixedUpdate, falling bodies, trigger messages;
		/// then Update, due coroutines and invokes; destroyed objects go, a loaded scene comes, and
		/// what became active starts before the host's next input, as a next frame's clicks would.
		/// </summary>
		public static void Step()
		{
			clock += Time.deltaTime;
			frames++;
			Wake();
			if (Time.timeScale > 0)
			{
				Each("FixedUpdate");
				var boxes = Boxes();
				Fall(boxes);
				Triggers(boxes);
			}
			Wake();
			Each("Update");
			Resume();
			foreach (var g in doomed)
			{
				g.destroyed = true;
				objects.Remove(g);
			}
			doomed.Clear();
			routines.RemoveAll(r => r.owner.gameObject.destroyed);
			invokes.RemoveAll(r => r.owner.gameObject.destroyed);
			Input.released.Clear();
			Input.mouseUp = false;
			if (nextScene >= 0)
				Load(nextScene);
			Wake();
		}

		static List<MonoBehaviour> Live()
		{
			return objects.Where(g => g.live).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}
		internal static List<BoxCollider> Boxes()
		{
			return objects.Where(g => g.live).SelectMany(g => g.components.OfType<BoxCollider>()).Where(c => c.enabled).ToList();
		}

		static void Wake()
		{
			var live = Live();
			foreach (var b in live.Where(b => !b.awoken))
			{
				b.awoken = true;
				Call(b, "Awake");
			}
			foreach (var b in live.Where(b => !b.started && b.gameObject.live))
			{
				b.started = true;
				Call(b, "Start");
			}
		}

		static void Each(string message)
		{
			foreach (var b in Live())
				if (b.gameObject.activeSelf)
					Call(b, message);
		}

		internal static MethodInfo Method(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out var m))
				methods[(type, name)] = m = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m;
		}

		internal static void Call(MonoBehaviour b, string name, object arg = null)
		{
			var m = Method(b.GetType(), name);
			if (m != null)
				m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { arg }, null);
		}

		/// <summary>
		/// Bodies with gravity fall, and land on top of a solid collider below their middle.
		/// </summary>
		static void Fall(List<BoxCollider> boxes)
		{
			var solids = boxes.Where(c => !c.isTrigger).ToList();
			foreach (var g in objects)
			{
				var body = g.rigidbody;
				if (!g.live || body is null || !body.useGravity || body.isKinematic)
					continue;
				var t = g.transform;
				body.fall -= 9.81f * Time.deltaTime;
				t.position.y += body.fall * Time.deltaTime;
				var me = g.GetComponent<BoxCollider>();
				if (me is null || me.isTrigger || !me.enabled)
					continue;
				foreach (var s in solids)
					if (s.gameObject != g && t.position.y > s.transform.position.y && me.Overlaps(s))
					{
						t.position.y = s.transform.position.y + (s.size.y + me.size.y) / 2;
						body.fall = 0;
					}
			}
		}

		/// <summary>
		/// Overlapping pairs with a trigger get Enter the first step, Stay every step, Exit after.
		/// </summary>
		static void Triggers(List<BoxCollider> boxes)
		{
			var now = new HashSet<(BoxCollider, BoxCollider)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
					if ((boxes[i].isTrigger || boxes[j].isTrigger) && boxes[i].gameObject != boxes[j].gameObject && boxes[i].Overlaps(boxes[j]))
						now.Add((boxes[i], boxes[j]));
			foreach (var p in touching.Where(p => !now.Contains(p)))
				Tell(p, "OnTriggerExit");
			foreach (var p in now)
			{
				if (!touching.Contains(p))
					Tell(p, "OnTriggerEnter");
				Tell(p, "OnTriggerStay");
			}
			touching = now;
		}
		static void Tell((BoxCollider a, BoxCollider b) pair, string message)
		{
			if (pair.a.gameObject.live)
				pair.a.gameObject.SendMessage(message, pair.b);
			if (pair.b.gameObject.live)
				pair.b.gameObject.SendMessage(message, pair.a);
		}

		internal sealed class Routine
		{
			internal MonoBehaviour owner;
			internal IEnumerator body;
			internal double until;
			internal int frame;
		}

		internal sealed class Repeat
		{
			internal MonoBehaviour owner;
			internal string method;
			internal double next;
			internal float rate;
		}

		/// <summary>
		/// Runs a coroutine at once up to its first yield.
		/// </summary>
		internal static Coroutine Run(MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { owner = owner, body = body };
			if (Next(r))
				routines.Add(r);
			return new Coroutine();
		}
		static bool Next(Routine r)
		{
			if (!r.body.MoveNext())
				return false;
			r.frame = frames;
			r.until = clock + (r.body.Current is WaitForSeconds w ? w.seconds : 0);
			return true;
		}

		/// <summary>
		/// Resumes, from the next frame on, what waited enough scaled time; then due invokes.
		/// </summary>
		static void Resume()
		{
			foreach (var r in routines.ToArray())
				if (r.frame < frames && clock >= r.until - 1e-5 && !Next(r))
					routines.Remove(r);
			foreach (var i in invokes.ToArray())
				if (clock >= i.next - 1e-5)
				{
					i.next += i.rate;
					Call(i.owner, i.method);
				}
		}
	}
}
