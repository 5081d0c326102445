// Stand-in for Unity's player: loads a scene from Scenes, then runs the commands, one argument
// each, in frames of 1/30 s, turning taps and drags into mouse messages. The log is printed as
// it happens; at the end, the name of the scene that is loaded.
//   dotnet run --project example -- SCENE COMMAND...
//   click NAME | drag NAME TO [SECONDS] | key KEY | wait SECONDS | send NAME MESSAGE
using System;
using System.Globalization;
using UnityEngine;

public static class Player
{
	public const float FrameTime = 1f / 30;

	public static void Main (string[] args)
	{
		if (args.Length == 0) {
			Console.Error.WriteLine ("usage: SCENE COMMAND...");
			Environment.Exit (2);
		}
		Begin (args[0]);
		for (int i = 1; i < args.Length; i++)
			Do (args[i]);
		Console.WriteLine (Host.Scene);
	}

	public static void Begin (string scene)
	{
		Host.Reset ();
		Host.SceneLoader = Scenes.Build;
		Host.Load (scene);
	}

	public static void Do (string command)
	{
		string[] words = command.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words[0]) {
		case "click":
			Host.Press (Find (words[1]));
			Host.Frame (FrameTime);
			Host.Release ();
			Host.Frame (FrameTime);
			break;
		case "drag":
			Drag (Find (words[1]), Point (words[2]), words.Length > 3 ? Number (words[3]) : 0);
			break;
		case "key":
			Host.KeyUp (Enum.Parse<KeyCode> (words[1]));
			Host.Frame (FrameTime);
			break;
		case "wait":
			Wait (Number (words[1]));
			break;
		case "send":
			Find (words[1]).SendMessage (words[2]);
			break;
		default:
			throw new ArgumentException ("unknown command: " + command);
		}
	}

	/// <summary>
	/// Presses on the object, moves over ten frames to the point, holds there, then releases.
	/// </summary>
	static void Drag (GameObject target, Vector3 to, float hold)
	{
		Vector3 from = target.transform.position;
		Host.Press (target);
		Host.Frame (FrameTime);
		for (int i = 1; i <= 10; i++) {
			Host.MoveMouse (Vector3.LerpUnclamped (from, to, i / 10f));
			Host.Frame (FrameTime);
		}
		Wait (hold);
		Host.Release ();
		Host.Frame (FrameTime);
	}

	static void Wait (float seconds)
	{
		for (int frames = (int)Math.Round (seconds / FrameTime); frames > 0; frames--)
			Host.Frame (FrameTime);
	}

	/// <summary>
	/// An object's name, or x,y in world units.
	/// </summary>
	static Vector3 Point (string to)
	{
		string[] xy = to.Split (',');
		return xy.Length == 2 ? new Vector3 (Number (xy[0]), Number (xy[1])) : Find (to).transform.position;
	}

	static float Number (string text)
	{
		return float.Parse (text, CultureInfo.InvariantCulture);
	}

	static GameObject Find (string name)
	{
		GameObject found = GameObject.Find (name);
		if (found == null)
			throw new ArgumentException ("no object " + name);
		return found;
	}
}
