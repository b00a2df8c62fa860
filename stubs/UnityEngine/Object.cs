// Stand-in for the game engine's object model: objects, game objects, components, behaviours and
// transforms. Only the members the scripts and the start (example/) use.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		internal bool destroyed;

		// A destroyed object reads as false, as a null one does.
		public static implicit operator bool(Object o) => o != null && !o.destroyed;

		/// <summary>
		/// Only a GameObject can be copied in this stub: any other Object fails the cast. Unity
		/// also copies a component together with its object.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
			PlayerLoop.Copy((GameObject)original, position, rotation);

		public static void Destroy(Object obj) => PlayerLoop.Destroy(obj);

		public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;

		public static T[] FindObjectsOfType<T>() where T : Component
		{
			var found = new List<T>();
			foreach (GameObject go in PlayerLoop.objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is T t) found.Add(t);
			return found.ToArray();
		}

		internal Object Clone() => (Object)MemberwiseClone();
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public enum Space { World, Self }

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool kept;

		public string tag = "Untagged";
		public int layer;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			PlayerLoop.objects.Add(this);
		}

		public Transform transform { get; }

		public GameObject gameObject => this;

		public bool activeSelf => active;

		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		// Awake and OnEnable run at once when the object becomes active in the hierarchy, except
		// while a scene is being built.
		public void SetActive(bool value)
		{
			// Turning an object off runs no OnDisable in this stub, while Unity calls it on its
			// enabled scripts.
			if (active == value) return;
			active = value;
			if (value && !PlayerLoop.building && activeInHierarchy) PlayerLoop.Activate(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			// This call runs no Awake or OnEnable itself, while Unity runs them at once on an
			// active object.
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component => components.Find(c => c is T) as T;

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			if (!PlayerLoop.Send(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name) => PlayerLoop.objects.Find(g => g.name == name && g.activeInHierarchy);

		public static GameObject FindGameObjectWithTag(string tag) => PlayerLoop.objects.Find(g => g.tag == tag && g.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public string tag { get => gameObject.tag; set => gameObject.tag = value; }

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		public bool CompareTag(string tag) => gameObject.tag == tag;

		public void SendMessage(string methodName, SendMessageOptions options) => gameObject.SendMessage(methodName, null, options);

		public AudioSource audio => GetComponent<AudioSource>();

		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();

		public Renderer renderer => GetComponent<Renderer>();

		public Collider2D collider2D => GetComponent<Collider2D>();
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get => on;
			set
			{
				bool turnedOn = value && !on;
				on = value;
				// Switching a script off calls no OnDisable here, unlike Unity.
				if (turnedOn && this is MonoBehaviour mb && mb.awoken && gameObject.activeInHierarchy) PlayerLoop.Call(mb, "OnEnable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke(string methodName, float time) => PlayerLoop.Invoke(this, methodName, time);

		public Coroutine StartCoroutine(IEnumerator routine) => PlayerLoop.StartCoroutine(this, routine);

		public void StopCoroutine(string methodName) => PlayerLoop.StopCoroutine(this, methodName);
	}

	// Positions are kept relative to the parent, so children follow it.
	public class Transform : Component
	{
		Transform up;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Quaternion rotation;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get => up;
			set
			{
				Vector3 world = position;
				up?.children.Remove(this);
				up = value;
				up?.children.Add(this);
				position = world;
			}
		}

		public Vector3 position
		{
			// Parent scale and rotation are ignored: the world position is the parent's plus the
			// local offset, while Unity scales and rotates that offset.
			get => up == null ? localPosition : up.position + localPosition;
			set => localPosition = up == null ? value : value - up.position;
		}

		public void Translate(Vector3 translation) => position += translation;

		// Nothing here is rotated, so both spaces move the same way.
		public void Translate(Vector3 translation, Space relativeTo) => position += translation;
	}

	public sealed class HideInInspector : Attribute { }

	public sealed class SerializeField : Attribute { }

	public sealed class RangeAttribute : Attribute
	{
		public RangeAttribute(float min, float max) { }
	}
}
