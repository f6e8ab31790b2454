// Stand-in for Unity's engine (not Unity's code): the static services that src/ calls, written
// from its callers.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale { get; set; } = 1;

		/// <summary>
		/// Every frame is 0.02 s of real time, scaled.
		/// </summary>
		public static float deltaTime { get { return Host.frame * timeScale; } }
	}

	public static class Input
	{
		internal static readonly HashSet<string> held = new HashSet<string>(), released = new HashSet<string>();
		internal static bool mouseUp;

		public static Vector3 mousePosition { get; internal set; }
		public static bool GetKey(string name) { return held.Contains(name); }
		public static bool GetKeyUp(string name) { return released.Contains(name); }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, int> keys = new SortedDictionary<string, int>();

		public static int GetInt(string key) { return keys.TryGetValue(key, out var v) ? v : 0; }
		public static void SetInt(string key, int value) { keys[key] = value; }
	}

	public static class Debug
	{
		public static void Log(object message) { System.Console.Error.WriteLine(message); }
	}

	public static class Application
	{
		/// <summary>
		/// Scene n replaces this one at the end of the frame.
		/// </summary>
		public static void LoadLevel(int index) { Host.nextScene = index; }
	}

	public static class Screen
	{
		public static int width { get; private set; }
		public static int height { get; private set; }
		public static bool fullScreen { get; private set; }

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
		}
	}

	public static class Physics
	{
		/// <summary>
		/// The nearest enabled collider that a ray along +z meets, triggers included.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float best = float.MaxValue;
			foreach (var c in Host.Boxes())
			{
				var p = c.transform.position;
				float near = p.z - c.size.z / 2 - ray.origin.z, far = near + c.size.z;
				if (far < 0 || System.Math.Abs(ray.origin.x - p.x) > c.size.x / 2 || System.Math.Abs(ray.origin.y - p.y) > c.size.y / 2)
					continue;
				near = System.Math.Max(near, 0);
				if (near < best)
				{
					best = near;
					hitInfo.collider = c;
					hitInfo.point = ray.origin + ray.direction * near;
				}
			}
			return hitInfo.collider is object;
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
	}
}
