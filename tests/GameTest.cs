using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty engine, a new GameManager and no TeltaLia started yet.
/// </summary>
public abstract class GameTest
{
	protected GameTest ()
	{
		Host.Reset ();
		Host.Echo = false;
		TeltaLia.FirstTimeFlag = false;
		typeof (GameManager).GetField ("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue (null, null);
	}

	protected static void Run (params string[] commands)
	{
		foreach (string command in commands)
			Player.Do (command);
	}

	protected static void Frames (int count)
	{
		for (; count > 0; count--)
			Host.Frame (Player.FrameTime);
	}

	protected static Transform At (string name)
	{
		return GameObject.Find (name).transform;
	}

	protected static float Alpha (string name)
	{
		return GameObject.Find (name).GetComponent<tk2dSprite> ().color.a;
	}

	protected static void Near (float x, float y, Vector3 actual)
	{
		Assert.Equal (x, actual.x, 2);
		Assert.Equal (y, actual.y, 2);
	}
}
