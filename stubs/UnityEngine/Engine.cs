// Stand-in for the Unity engine's player loop: fixed frames of 1/30 s that start and update the
// scripts, deliver the mouse and keys, run coroutines and tweens, and apply Destroy and LoadLevel at
// the frame's end. The example drives it; every event a player would see or hear prints a line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// Builds a level's objects when Application.LoadLevel takes effect.
		/// </summary>
		public static Action<string> Build;

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> doomed = new List<Object>();
		internal static List<iTween> tweens = new List<iTween>();
		internal static string level;
		static List<Routine> routines = new List<Routine>();
		static List<Action> input = new List<Action>();
		static GameObject pressed;
		static int frame;

		class Routine
		{
			internal MonoBehaviour owner;
			internal IEnumerator steps;
			internal double at;
			internal int frame;
		}

		internal static double time { get { return frame / 30.0; } }

		public static void Reset()
		{
			objects.Clear();
			doomed.Clear();
			tweens.Clear();
			routines.Clear();
			input.Clear();
			level = null;
			pressed = null;
			frame = 0;
			Input.down = false;
			Input.held.Clear();
			Input.before.Clear();
			Input.mousePosition = new Vector3(0f, 0f, 0f);
			Screen.showCursor = true;
		}

		/// <summary>
		/// The first live object of that name, or null; makes no placeholder.
		/// </summary>
		public static GameObject Lookup(string name)
		{
			foreach(GameObject go in objects)
				if(go.name == name)
					return go;
			return null;
		}

		/// <summary>
		/// An object outside the scene, as a prefab is: Find does not see it and loads keep it.
		/// </summary>
		public static GameObject Asset(string name)
		{
			return new GameObject(name, false);
		}

		// Input for the next frame: a press on an object (or on none), moves, a release, a held key.
		public static void Press(GameObject go, Vector3 point)
		{
			input.Add(() => { Input.mousePosition = point; Input.down = true; pressed = Touchable(go) ? go : null; Mouse("OnMouseDown"); });
		}

		public static void Move(Vector3 point)
		{
			input.Add(() => { Input.mousePosition = point; Mouse("OnMouseDrag"); });
		}

		public static void Release()
		{
			input.Add(() =>
			{
				if(Touchable(pressed))
				{
					Mouse("OnMouseUp");
					foreach(Component c in pressed.components.ToArray())
						if(!c.destroyed)
							c.Released();
				}
				pressed = null;
			});
		}

		public static void Hold(KeyCode key)
		{
			input.Add(() => Input.held.Add(key));
		}

		public static void Run(float seconds)
		{
			for(int i = (int)Math.Round(seconds * 30); i > 0; i--)
				Frame();
		}

		public static void Frame()
		{
			frame++;
			foreach(MonoBehaviour m in Behaviours())
				if(!m.started)
				{
					m.started = true;
					Send(m, "Start");
				}
			foreach(Action a in input)
				a();
			input.Clear();
			foreach(MonoBehaviour m in Behaviours())
				if(m.started && m.enabled && !m.destroyed)
					Send(m, "Update");
			foreach(Routine r in routines.ToArray())
			{
				if(r.owner.destroyed)
					routines.Remove(r);
				else if(r.frame != frame && time >= r.at - 1e-6 && routines.Contains(r))
					Advance(r);
			}
			foreach(iTween t in tweens.ToArray())
				if(tweens.Contains(t))
					t.Step();
			foreach(Object o in doomed.ToArray())
				Kill(o);
			doomed.Clear();
			if(level != null)
			{
				string name = level;
				level = null;
				pressed = null;
				foreach(GameObject go in objects.ToArray())
					if(go.transform.parent == null && !go.kept)
						Kill(go);
				Print("scene: " + name);
				Build(name);
			}
			Input.down = false;
			Input.before = new List<KeyCode>(Input.held);
			Input.held.Clear();
		}

		/// <summary>
		/// What the show command prints of an object.
		/// </summary>
		public static string Describe(GameObject go)
		{
			Transform t = go.transform;
			tk2dSprite sprite = (tk2dSprite)go.Get(typeof(tk2dSprite));
			string line = go.name + ": position (" + Number(t.position.x) + ", " + Number(t.position.y) + ") scale ("
				+ Number(t.localScale.x) + ", " + Number(t.localScale.y) + ") rotation " + Number(t.eulerAngles.z)
				+ " sprite " + (sprite == null || sprite.sprite == null ? "none" : sprite.sprite)
				+ " alpha " + Number(sprite == null ? 1f : sprite.color.a);
			string off = "";
			foreach(Component c in go.components)
				if(c is Behaviour && !(c is MonoBehaviour) && !((Behaviour)c).enabled)
					off += " " + c.GetType().Name;
			return off == "" ? line : line + " off:" + off;
		}

		static string Number(float value)
		{
			return value.ToString("0.###", CultureInfo.InvariantCulture);
		}

		internal static void Print(string line)
		{
			Console.WriteLine(line);
		}

		/// <summary>
		/// Calls a message method by name on a script, private ones too; one that returns
		/// IEnumerator is started as a coroutine.
		/// </summary>
		internal static void Send(Component c, string message)
		{
			MonoBehaviour m = c as MonoBehaviour;
			if(m == null)
				return;
			MethodInfo method = m.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if(method == null)
				return;
			IEnumerator steps = method.Invoke(m, null) as IEnumerator;
			if(steps == null)
				return;
			Routine r = new Routine();
			r.owner = m;
			r.steps = steps;
			routines.Add(r);
			Advance(r);
		}

		internal static void SendMessage(GameObject go, string message)
		{
			foreach(Component c in go.components.ToArray())
				Send(c, message);
		}

		static void Advance(Routine r)
		{
			r.frame = frame;
			if(!r.steps.MoveNext())
			{
				routines.Remove(r);
				return;
			}
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			r.at = time + (wait == null ? 0 : wait.seconds);
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach(GameObject go in objects)
				foreach(Component c in go.components)
					if(c is MonoBehaviour)
						all.Add((MonoBehaviour)c);
			return all;
		}

		static bool Touchable(GameObject go)
		{
			if(go == null || go.destroyed)
				return false;
			BoxCollider collider = (BoxCollider)go.Get(typeof(BoxCollider));
			return collider != null && collider.enabled;
		}

		static void Mouse(string message)
		{
			if(Touchable(pressed))
				SendMessage(pressed, message);
		}

		static void Kill(Object o)
		{
			o.destroyed = true;
			Component c = o as Component;
			if(c != null)
			{
				Send(c, "OnDestroy");
				c.gameObject.components.Remove(c);
				return;
			}
			GameObject go = (GameObject)o;
			objects.Remove(go);
			foreach(Component part in go.components)
			{
				part.destroyed = true;
				Send(part, "OnDestroy");
			}
			foreach(Transform child in go.transform.children.ToArray())
				Kill(child.gameObject);
			go.transform.parent = null;
		}
	}
}
