// Stand-in for Unity's engine (not Unity's code): the components that src/ calls, written from
// its callers. Nothing is drawn or heard; animators and animations keep what they were told.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Component
	{
		/// <summary>
		/// The first active camera tagged MainCamera.
		/// </summary>
		public static Camera main
		{
			get
			{
				var g = GameObject.FindGameObjectWithTag("MainCamera");
				return g is null ? null : g.GetComponent<Camera>();
			}
		}

		/// <summary>
		/// Screen points are world units from the camera; the ray runs along +z.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(transform.position + new Vector3(position.x, position.y, 0), new Vector3(0, 0, 1));
		}
	}

	public class Animator : Component
	{
		public float speed = 1;
		internal SortedSet<string> on = new SortedSet<string>();

		public void SetBool(string name, bool value)
		{
			if (value)
				on.Add(name);
			else
				on.Remove(name);
		}
		public bool GetBool(string name) { return on.Contains(name); }

		internal override Component CloneFor(GameObject go)
		{
			var c = (Animator)base.CloneFor(go);
			c.on = new SortedSet<string>(on);
			return c;
		}
	}

	public class Animation : Component
	{
		internal string clip;
		public void Play(string animation) { clip = animation; }
		public bool IsPlaying(string name) { return clip == name; }
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public bool useGravity = true;
		internal float fall;
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	/// <summary>
	/// A box of size around its object's position; the game plays in x and y.
	/// </summary>
	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);

		internal bool Overlaps(BoxCollider o)
		{
			return Gap(transform.position.x, size.x, o.transform.position.x, o.size.x) < 0
				&& Gap(transform.position.y, size.y, o.transform.position.y, o.size.y) < 0;
		}
		internal static float Gap(float a, float sa, float b, float sb)
		{
			return System.Math.Abs(a - b) - (sa + sb) / 2;
		}
	}

	/// <summary>
	/// No sound plays here.
	/// </summary>
	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip) { }
	}

	public class AudioClip : Object
	{
	}
}
