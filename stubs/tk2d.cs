// Stand-in for 2D Toolkit's sprite, sprite animator and button: only what the scripts and the
// example call. There are no pictures: a sprite set or an animation played prints a line.
using UnityEngine;

public class tk2dSprite : Component
{
	internal string sprite;
	public Color color = new Color(1f, 1f, 1f, 1f);

	public void SetSprite(string spriteName)
	{
		sprite = spriteName;
		Engine.Print("sprite: " + name + " " + spriteName);
	}
}

public class tk2dSpriteAnimator : Component
{
	public void Play()
	{
		Engine.Print("animation: " + name);
	}

	public void Stop()
	{
	}
}

/// <summary>
/// A press released on it sends its ActionUp message to its target while it is enabled.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class tk2dButton : Behaviour
{
	public string ActionUp;
	public GameObject target;

	internal override void Released()
	{
		if(enabled && target != null)
			Engine.SendMessage(target, ActionUp);
	}
}
