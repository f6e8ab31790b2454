// Stand-in for Unity's engine (not Unity's code): the object model that src/ calls, written
// from its callers. One GameObject holds all its parts; there is no hierarchy of children.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>
		/// As in Unity, a destroyed object compares equal to null.
		/// </summary>
		public static bool operator ==(Object a, Object b)
		{
			bool an = a is null || a.destroyed, bn = b is null || b.destroyed;
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object x && this == x; }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>
		/// Clones a GameObject with its components and their field values, into the scene.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var from = (GameObject)original;
			var go = new GameObject(from.name) { tag = from.tag, activeSelf = from.activeSelf };
			go.transform.position = position;
			go.transform.rotation = rotation;
			foreach (var c in from.components)
				go.components.Add(c.CloneFor(go));
			return go;
		}

		/// <summary>
		/// Marks a GameObject for removal at the end of the frame; null does nothing.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject g && !(g == null))
				Host.doomed.Add(g);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>() where T : Component { return GetComponent<T>(); }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		internal virtual Component CloneFor(GameObject go)
		{
			var c = (Component)MemberwiseClone();
			c.gameObject = go;
			return c;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine) { return Host.Run(this, routine); }
		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine((IEnumerator)Host.Method(GetType(), methodName).Invoke(this, null));
		}
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Host.invokes.Add(new Host.Repeat { owner = this, method = methodName, next = Host.clock + time, rate = repeatRate });
		}

		internal override Component CloneFor(GameObject go)
		{
			var c = (MonoBehaviour)base.CloneFor(go);
			c.awoken = c.started = false;
			return c;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf { get; internal set; } = true;
		public Transform transform { get; }
		public GameObject gameObject { get { return this; } }
		internal readonly List<Component> components = new List<Component>();

		/// <summary>
		/// A new object stands in the scene being built or played.
		/// </summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Host.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}
		public T GetComponent<T>() where T : Component
		{
			foreach (var c in components)
				if (c is T t)
					return t;
			return null;
		}
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public void SetActive(bool value) { activeSelf = value; }

		/// <summary>
		/// Calls the method on every behaviour of this object that has it, as NGUI does for
		/// OnClick and OnPress.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var c in components.ToArray())
				if (c is MonoBehaviour b)
					Host.Call(b, methodName, value);
		}

		internal bool live { get { return activeSelf && !destroyed; } }

		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (var g in Host.objects)
				if (g.live && g.tag == tag)
					return g;
			return null;
		}
		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
	}

	public sealed class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		/// <summary>
		/// Moves in the object's own axes.
		/// </summary>
		public void Translate(float x, float y, float z) { position = position + rotation * new Vector3(x, y, z); }
		public void Rotate(float x, float y, float z) { rotation = rotation * Quaternion.Euler(x, y, z); }
		public void LookAt(Transform target)
		{
			var d = target.position - position;
			if (Vector3.Distance(d, Vector3.zero) > 0)
				rotation = Quaternion.LookRotation(d);
		}
	}
}
