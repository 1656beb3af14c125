// Stand-in for the iTween tweening library: moves, scales, rotates and shakes an object frame by
// frame through the engine stand-in, with time, delay, ease curve, loop and oncomplete.
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Tweens are plain entries in the engine's list rather than components, and each is stepped once a
/// frame until it finishes, unless it loops.
/// </summary>
public class iTween
{
	public enum EaseType { linear, easeOutBack, easeInOutBack }
	public enum LoopType { none, loop, pingPong }

	GameObject target;
	string kind;
	Hashtable args;
	float time;
	float delay;
	float age;
	bool running;
	Vector3 from;
	Vector3 to;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for(int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, "move", args);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, "scale", args);
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Launch(target, "rotate", args);
	}

	public static void ShakeRotation(GameObject target, Hashtable args)
	{
		Launch(target, "shake", args);
	}

	public static void Stop(GameObject target)
	{
		Engine.tweens.RemoveAll(t => t.target == target);
	}

	/// <summary>
	/// A new tween of one kind on an object replaces the one of that kind running there.
	/// </summary>
	static void Launch(GameObject target, string kind, Hashtable args)
	{
		Engine.tweens.RemoveAll(t => t.target == target && t.kind == kind);
		iTween tween = new iTween();
		tween.target = target;
		tween.kind = kind;
		tween.args = args;
		tween.time = tween.Number("time", 1f);
		tween.delay = tween.Number("delay", 0f);
		Engine.tweens.Add(tween);
	}

	float Number(string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	bool Local
	{
		get { return args.ContainsKey("islocal") && (bool)args["islocal"]; }
	}

	Vector3 Value
	{
		get
		{
			Transform t = target.transform;
			if(kind == "scale")
				return t.localScale;
			if(kind == "move")
				return Local ? t.localPosition : t.position;
			return t.eulerAngles;
		}
		set
		{
			Transform t = target.transform;
			if(kind == "scale")
				t.localScale = value;
			else if(kind == "move" && Local)
				t.localPosition = value;
			else if(kind == "move")
				t.position = value;
			else
				t.eulerAngles = value;
		}
	}

	/// <summary>
	/// From the value at the tween's start (after its delay) to the target; the axes not given stay.
	/// </summary>
	Vector3 Target()
	{
		if(kind == "scale")
			return (Vector3)args["scale"];
		Vector3 v = from;
		v.x = Number("x", v.x);
		v.y = Number("y", v.y);
		v.z = Number("z", v.z);
		return v;
	}

	float Ease(float p)
	{
		// A missing easetype gives linear here, where iTween defaults to easeOutExpo; only these
		// three curves exist.
		EaseType ease = args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.linear;
		const float s = 1.70158f;
		if(ease == EaseType.easeOutBack)
		{
			p -= 1f;
			return p * p * ((s + 1f) * p + s) + 1f;
		}
		if(ease == EaseType.easeInOutBack)
		{
			float k = s * 1.525f;
			p *= 2f;
			if(p < 1f)
				return 0.5f * p * p * ((k + 1f) * p - k);
			p -= 2f;
			return 0.5f * (p * p * ((k + 1f) * p + k) + 2f);
		}
		return p;
	}

	internal void Step()
	{
		if(target.destroyed)
		{
			Engine.tweens.Remove(this);
			return;
		}
		age += Time.deltaTime;
		if(age < delay - 1e-4f)
			return;
		if(!running)
		{
			running = true;
			from = Value;
			to = Target();
		}
		bool end = age - delay >= time - 1e-4f;
		float p = end ? 1f : (age - delay) / time;
		// The shake is a fixed sine that fades over the time, where iTween shakes by random
		// amounts.
		if(kind == "shake")
			Value = from + (Vector3)args["amount"] * ((1f - p) * (float)Math.Sin(p * 12 * Math.PI));
		else
			Value = from + (to - from) * Ease(p);
		if(!end)
			return;
		LoopType loop = args.ContainsKey("looptype") ? (LoopType)args["looptype"] : LoopType.none;
		age = delay;
		if(loop == LoopType.pingPong)
		{
			Vector3 back = from;
			from = to;
			to = back;
		}
		if(loop != LoopType.none)
			return;
		Engine.tweens.Remove(this);
		if(args.ContainsKey("oncomplete"))
			Engine.SendMessage(args.ContainsKey("onCompleteTarget") ? (GameObject)args["onCompleteTarget"] : target, (string)args["oncomplete"]);
	}
}
