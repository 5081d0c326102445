// Stand-in for the iTween library: each call adds an iTween component to the object it tweens,
// and the component moves, turns, scales or shakes it in its Update, then sends oncomplete.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		spring,
		easeInElastic,
		easeOutElastic,
		easeOutBounce,
		easeOutSine
	}

	public enum LoopType
	{
		none,
		loop,
		pingPong
	}

	string kind;
	Dictionary<string, object> args;
	bool paused, running, finished, local;
	float elapsed, duration;
	Vector3 from, to;
	static readonly System.Random shaking = new System.Random (1);

	/// <summary>
	/// Pairs of key and value; keys are matched whatever their case.
	/// </summary>
	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	/// <summary>
	/// To "position", or to x, y, z; world, or local with "islocal".
	/// </summary>
	public static void MoveTo (GameObject target, Hashtable args)
	{
		Launch (target, "move", args);
	}

	/// <summary>
	/// Straight from the current Euler angles to x, y, z, so -1080 is three turns.
	/// </summary>
	public static void RotateTo (GameObject target, Hashtable args)
	{
		Launch (target, "rotate", args);
	}

	public static void ScaleTo (GameObject target, Hashtable args)
	{
		Launch (target, "scale", args);
	}

	/// <summary>
	/// Shakes by up to "amount" on each axis, less as it goes, and ends where it started.
	/// </summary>
	public static void ShakePosition (GameObject target, Hashtable args)
	{
		Launch (target, "shake", args);
	}

	public static void Pause (GameObject target)
	{
		foreach (iTween tween in Tweens (target, null))
			tween.paused = true;
	}

	public static void Resume (GameObject target)
	{
		Resume (target, null);
	}

	/// <summary>
	/// Resumes only the tweens of that kind: "move", "rotate", "scale" or "shake".
	/// </summary>
	public static void Resume (GameObject target, string type)
	{
		foreach (iTween tween in Tweens (target, type))
			tween.paused = false;
	}

	public static void Stop (GameObject target)
	{
		foreach (iTween tween in Tweens (target, null))
			tween.End ();
	}

	static List<iTween> Tweens (GameObject target, string kind)
	{
		List<iTween> tweens = new List<iTween> ();
		foreach (Component component in target.components)
			if (component is iTween tween && !tween.finished && (kind == null || tween.kind == kind))
				tweens.Add (tween);
		return tweens;
	}

	/// <summary>
	/// A new tween replaces the one of its kind on the object, but a call with the same values as
	/// that one is dropped, so a call repeated every frame runs once.
	/// </summary>
	static void Launch (GameObject target, string kind, Hashtable hash)
	{
		Dictionary<string, object> args = new Dictionary<string, object> ();
		foreach (DictionaryEntry entry in hash)
			args[((string)entry.Key).ToLowerInvariant ()] = entry.Value;
		foreach (iTween old in Tweens (target, kind)) {
			if (Same (old.args, args))
				return;
			old.End ();
		}
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.args = args;
	}

	static bool Same (Dictionary<string, object> a, Dictionary<string, object> b)
	{
		if (a.Count != b.Count)
			return false;
		foreach (KeyValuePair<string, object> entry in a)
			if (!b.TryGetValue (entry.Key, out object value) || !Equals (entry.Value, value))
				return false;
		return true;
	}

	float Number (string key, float fallback)
	{
		return args.TryGetValue (key, out object value) ? Convert.ToSingle (value) : fallback;
	}

	void End ()
	{
		finished = true;
		Destroy (this);
	}

	void Update ()
	{
		if (paused || finished)
			return;
		elapsed += Time.deltaTime;
		if (!running) {
			float delay = Number ("delay", 0);
			if (elapsed < delay)
				return;
			elapsed -= delay;
			Begin ();
		}
		if (elapsed < duration) {
			Apply (elapsed / duration);
			return;
		}
		Apply (1);
		object loop;
		args.TryGetValue ("looptype", out loop);
		if (LoopType.pingPong.Equals (loop)) {
			Vector3 back = from;
			from = to;
			to = back;
		}
		if (loop != null && !LoopType.none.Equals (loop)) {
			elapsed = duration > 0 ? elapsed - duration : 0;
			return;
		}
		End ();
		object message, receiver;
		args.TryGetValue ("oncomplete", out message);
		if (!string.IsNullOrEmpty (message as string))
			(args.TryGetValue ("oncompletetarget", out receiver) ? (GameObject)receiver : gameObject).SendMessage ((string)message);
	}

	/// <summary>
	/// The start values are read when the tween begins, after its delay; "speed" gives the time
	/// as distance over speed.
	/// </summary>
	void Begin ()
	{
		running = true;
		object isLocal;
		local = args.TryGetValue ("islocal", out isLocal) && (bool)isLocal;
		string whole = "scale";
		if (kind == "move") {
			from = local ? transform.localPosition : transform.position;
			whole = "position";
		} else if (kind == "rotate") {
			from = local ? transform.localEulerAngles : transform.eulerAngles;
			whole = "rotation";
		} else if (kind == "scale")
			from = transform.localScale;
		else {
			from = transform.position;
			to = (Vector3)args["amount"];
		}
		if (kind != "shake") {
			object value;
			to = args.TryGetValue (whole, out value) ? (Vector3)value : from;
			to.x = Number ("x", to.x);
			to.y = Number ("y", to.y);
			to.z = Number ("z", to.z);
		}
		duration = args.ContainsKey ("speed") ? Vector3.Distance (from, to) / Number ("speed", 1) : Number ("time", 1);
	}

	void Apply (float t)
	{
		if (kind == "shake") {
			float left = 1 - t;
			transform.position = from + new Vector3 (to.x * Wobble () * left, to.y * Wobble () * left, to.z * Wobble () * left);
			return;
		}
		object ease;
		args.TryGetValue ("easetype", out ease);
		Vector3 value = t >= 1 ? to : Vector3.LerpUnclamped (from, to, Ease (ease == null ? EaseType.linear : (EaseType)ease, t));
		if (kind == "move" && local)
			transform.localPosition = value;
		else if (kind == "move")
			transform.position = value;
		else if (kind == "rotate" && local)
			transform.localEulerAngles = value;
		else if (kind == "rotate")
			transform.eulerAngles = value;
		else
			transform.localScale = value;
	}

	static float Wobble ()
	{
		return (float)(shaking.NextDouble () * 2 - 1);
	}

	/// <summary>
	/// Each shape runs from 0 at t 0 to 1 at t 1; the elastic, spring and bounce ones pass it on
	/// the way.
	/// </summary>
	static float Ease (EaseType type, float t)
	{
		switch (type) {
		case EaseType.easeOutSine:
			return MathF.Sin (t * MathF.PI / 2);
		case EaseType.spring:
			return 1 - MathF.Cos (2.5f * MathF.PI * t) * (1 - t) * (1 - t);
		case EaseType.easeOutElastic:
			return MathF.Pow (2, -10 * t) * MathF.Sin ((10 * t - 0.75f) * 2 * MathF.PI / 3) + 1;
		case EaseType.easeInElastic:
			return -MathF.Pow (2, 10 * t - 10) * MathF.Sin ((10 * t - 10.75f) * 2 * MathF.PI / 3);
		case EaseType.easeOutBounce:
			return Bounce (t);
		default:
			return t;
		}
	}

	static float Bounce (float t)
	{
		const float k = 7.5625f, d = 2.75f;
		if (t < 1 / d)
			return k * t * t;
		if (t < 2 / d)
			return k * (t -= 1.5f / d) * t + 0.75f;
		if (t < 2.5f / d)
			return k * (t -= 2.25f / d) * t + 0.9375f;
		return k * (t -= 2.625f / d) * t + 0.984375f;
	}
}
