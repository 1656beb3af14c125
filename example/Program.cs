// The host's part and the program's start: makes the music object, loads Scene_1 and plays the game
// from commands typed on standard input, one a line (see README.md).
using System;
using System.Globalization;
using UnityEngine;

public static class Host
{
	public static void Main()
	{
		Start();
		string line;
		while((line = Console.ReadLine()) != null)
			Run(line);
	}

	public static void Start()
	{
		Engine.Reset();
		Engine.Build = Scenes.Build;
		new GameObject("bg_sound").AddComponent<BgSoundScript>();
		Application.LoadLevel("Scene_1");
		Engine.Frame();
	}

	public static void Run(string line)
	{
		string[] words = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if(words.Length == 0)
			return;
		float[] numbers = Numbers(words, words[0] == "drag" ? 2 : 1);
		KeyCode key;
		switch(words[0])
		{
		case "tap":
		case "show":
			if(words.Length != 2)
				Console.WriteLine("usage: " + words[0] + " NAME");
			else
				Act(words[0], words[1], new float[0]);
			break;
		case "drag":
			if(words.Length < 4 || numbers == null || numbers.Length % 2 != 0)
				Console.WriteLine("usage: drag NAME X Y [X Y ...]");
			else
				Act("drag", words[1], numbers);
			break;
		case "click":
			if(numbers == null || numbers.Length != 2)
			{
				Console.WriteLine("usage: click X Y");
				break;
			}
			Drag(null, new Vector3(numbers[0], numbers[1], 0f), new float[0]);
			break;
		case "key":
			if(words.Length != 2 || !Enum.TryParse(words[1], out key) || !Enum.IsDefined(typeof(KeyCode), key))
			{
				Console.WriteLine("usage: key NAME (Escape)");
				break;
			}
			Engine.Hold(key);
			Engine.Frame();
			break;
		case "wait":
			if(numbers == null || numbers.Length != 1)
				Console.WriteLine("usage: wait SECONDS");
			else
				Engine.Run(numbers[0]);
			break;
		default:
			Console.WriteLine("unknown command: " + words[0]);
			break;
		}
	}

	static void Act(string command, string name, float[] points)
	{
		GameObject go = Engine.Lookup(name);
		if(go == null)
			Console.WriteLine("no live object named " + name);
		else if(command == "show")
			Console.WriteLine(Engine.Describe(go));
		else
			Drag(go, go.transform.position, points);
	}

	static float[] Numbers(string[] words, int from)
	{
		float[] numbers = new float[Math.Max(0, words.Length - from)];
		for(int i = 0; i < numbers.Length; i++)
			if(!float.TryParse(words[from + i], NumberStyles.Float, CultureInfo.InvariantCulture, out numbers[i]))
				return null;
		return numbers;
	}

	/// <summary>
	/// Presses on the object (or on none) at that point, moves to each point in steps of at most
	/// 0.1, one frame a step, and releases; with no points it is a tap.
	/// </summary>
	static void Drag(GameObject go, Vector3 at, float[] points)
	{
		at.z = 0f;
		Engine.Press(go, at);
		Engine.Frame();
		for(int i = 0; i + 1 < points.Length; i += 2)
		{
			Vector3 to = new Vector3(points[i], points[i + 1], 0f);
			Vector3 way = to - at;
			int steps = Math.Max(1, (int)Math.Ceiling(Math.Sqrt(way.x * way.x + way.y * way.y) / 0.1 - 1e-6));
			for(int s = 1; s <= steps; s++)
			{
				Engine.Move(at + way * ((float)s / steps));
				Engine.Frame();
			}
			at = to;
		}
		Engine.Release();
		Engine.Frame();
	}
}
