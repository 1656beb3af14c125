using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using Xunit;

// The engine's and the game's state is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game afresh as the example does, feeds it command lines and gives back what it
/// printed.
/// </summary>
public class Session
{
	StringWriter output = new StringWriter();

	public Session()
	{
		foreach(Type type in new Type[] { typeof(GameManager), typeof(AdsHandler) })
			type.GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		Console.SetOut(output);
		Host.Start();
	}

	public string Play(params string[] lines)
	{
		int from = output.GetStringBuilder().Length;
		foreach(string line in lines)
			Host.Run(line);
		return output.ToString().Substring(from);
	}

	/// <summary>
	/// From the title, through each step's next button, to Scene_N.
	/// </summary>
	public string Reach(int scene)
	{
		string text = Play("tap Play_Btn", "wait 1");
		for(int i = 3; i <= scene; i++)
			text += Play("tap next", "wait 1.1");
		Assert.Contains("scene: Scene_" + scene, text);
		return text;
	}

	public string Show(string name)
	{
		return Play("show " + name);
	}

	public static int Count(string text, string line)
	{
		return Regex.Matches(text, "^" + Regex.Escape(line) + "\r?$", RegexOptions.Multiline).Count;
	}
}
