// Stand-in for the Unity engine's parts and services that the scripts call: AudioSource,
// ParticleSystem, Renderer, BoxCollider, Camera, Input, Screen, Time, Debug and Application. No
// sound, pictures or screen: what a player would hear or see prints a line.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Engine.Print("sound: " + name);
		}

		public void Stop()
		{
			if(isPlaying)
				Engine.Print("sound stops: " + name);
			isPlaying = false;
		}
	}

	public class ParticleSystem : Component
	{
		public void Play()
		{
			Engine.Print("particles: " + name);
		}

		public void Stop()
		{
		}
	}

	public class Renderer : Component
	{
		public int sortingOrder;
	}

	/// <summary>
	/// Mouse events reach an object only while its collider is enabled.
	/// </summary>
	public class BoxCollider : Behaviour
	{
	}

	/// <summary>
	/// Screen points are world points.
	/// </summary>
	public class Camera
	{
		public static Camera main { get { return new Camera(); } }

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return position;
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(new Vector3(position.x, position.y, 0f));
		}
	}

	public static class Input
	{
		internal static bool down;
		internal static List<KeyCode> held = new List<KeyCode>();
		internal static List<KeyCode> before = new List<KeyCode>();

		public static Vector3 mousePosition { get; internal set; }

		/// <summary>
		/// True in the frame of a press.
		/// </summary>
		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && down;
		}

		/// <summary>
		/// True in the first frame the key is held, not in the frames that follow while it stays down.
		/// </summary>
		public static bool GetKeyDown(KeyCode key)
		{
			return held.Contains(key) && !before.Contains(key);
		}
	}

	public static class Screen
	{
		public static bool showCursor { get; set; }
	}

	public static class Time
	{
		public static float deltaTime { get { return 1f / 30f; } }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Print("log: " + message);
		}
	}

	public static class Application
	{
		/// <summary>
		/// Takes effect at the frame's end; the caller's code after it still runs.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Engine.level = name;
		}

		public static void OpenURL(string url)
		{
			Engine.Print("open: " + url);
		}
	}
}
