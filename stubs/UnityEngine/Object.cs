// Stand-in for the Unity engine's objects: Object, GameObject, Component, Behaviour, MonoBehaviour
// and Transform, with only the members that the game's scripts and the example call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		/// <summary>
		/// Takes effect at the frame's end.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if(obj != null)
				Engine.doomed.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			if(go == null)
				go = ((Component)target).gameObject;
			go.kept = true;
		}

		public static Object Instantiate(Object original)
		{
			GameObject go = (GameObject)original;
			return go.Copy(go.transform.position);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return ((GameObject)original).Copy(position);
		}
	}

	public class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool kept;

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool live)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			if(live)
				Engine.objects.Add(this);
		}

		/// <summary>
		/// A name that no live object has gets a blank placeholder at the origin.
		/// </summary>
		public static GameObject Find(string name)
		{
			GameObject go = Engine.Lookup(name);
			if(go == null)
				go = new GameObject(name);
			return go;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)Add(typeof(T));
		}

		/// <summary>
		/// An engine or toolkit part that the object lacks is added; a project script is not.
		/// </summary>
		public T GetComponent<T>() where T : Component
		{
			Component c = Get(typeof(T));
			if(c == null && !typeof(MonoBehaviour).IsAssignableFrom(typeof(T)))
				c = Add(typeof(T));
			return (T)c;
		}

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

		internal Component Get(Type type)
		{
			foreach(Component c in components)
				if(!c.destroyed && type.IsInstanceOfType(c))
					return c;
			return null;
		}

		Component Add(Type type)
		{
			foreach(RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
				if(Get(need.type) == null)
					Add(need.type);
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			Engine.Send(c, "Awake");
			return c;
		}

		internal GameObject Copy(Vector3 position)
		{
			GameObject copy = new GameObject(name + "(Clone)");
			copy.tag = tag;
			copy.transform.localScale = transform.localScale;
			copy.transform.eulerAngles = transform.eulerAngles;
			copy.transform.position = position;
			foreach(Component c in components)
				if(!(c is Transform) && !c.destroyed)
					copy.components.Add(c.CopyTo(copy));
			foreach(Component c in copy.components.ToArray())
				Engine.Send(c, "Awake");
			return copy;
		}
	}

	public class Component : Object
	{
		internal bool started;

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal Component CopyTo(GameObject go)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = go;
			c.started = false;
			return c;
		}

		/// <summary>
		/// Called when a press on this object is released; buttons act on it.
		/// </summary>
		internal virtual void Released()
		{
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(string methodName)
		{
			Engine.Send(this, methodName);
		}
	}

	/// <summary>
	/// Positions add up along the parents; scale and rotation are each object's own.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Vector3 eulerAngles;
		Transform up;
		internal List<Transform> children = new List<Transform>();

		public Vector3 position
		{
			get { return up == null ? localPosition : up.position + localPosition; }
			set { localPosition = up == null ? value : value - up.position; }
		}

		/// <summary>
		/// Keeps the world position.
		/// </summary>
		public Transform parent
		{
			get { return up; }
			set
			{
				Vector3 at = position;
				if(up != null)
					up.children.Remove(this);
				up = value;
				if(up != null)
					up.children.Add(this);
				position = at;
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			return children[index];
		}
	}
}
