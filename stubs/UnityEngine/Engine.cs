// Stand-in for the rest of the Unity engine that the game's scripts call: time, input, camera,
// screen, application, log, sound, particles, renderer and the Inspector attributes. Nothing is
// drawn or sounded; what would be is written to the host's log.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		internal static KeyCode? keyUp;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKeyUp (KeyCode key)
		{
			return keyUp == key;
		}
	}

	/// <summary>
	/// One fixed orthographic view: 100 pixels a unit, the world's origin at pixel (640, 360).
	/// </summary>
	public class Camera
	{
		const float PixelsPerUnit = 100, CentreX = 640, CentreY = 360;

		public static Camera main { get; } = new Camera ();

		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			return new Vector3 ((position.x - CentreX) / PixelsPerUnit, (position.y - CentreY) / PixelsPerUnit, position.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 position)
		{
			return new Vector3 (position.x * PixelsPerUnit + CentreX, position.y * PixelsPerUnit + CentreY, position.z);
		}
	}

	public enum ScreenOrientation
	{
		Portrait,
		LandscapeLeft
	}

	public enum RuntimePlatform
	{
		Android,
		IPhonePlayer
	}

	public static class Screen
	{
		public static ScreenOrientation orientation { get; set; }
	}

	public static class Cursor
	{
		public static bool visible { get; set; } = true;
	}

	public static class Application
	{
		public static RuntimePlatform platform { get { return Host.Platform; } }

		/// <summary>
		/// The scene is changed at the end of the frame.
		/// </summary>
		public static void LoadLevel (string name)
		{
			Host.loading = name;
		}

		/// <summary>
		/// Nothing opens here, unlike Unity; the URL only goes to the log.
		/// </summary>
		public static void OpenURL (string url)
		{
			Host.Write ("url " + url);
		}

		/// <summary>
		/// Quit only writes to the log and the frames go on, unlike Unity, where the player closes.
		/// </summary>
		public static void Quit ()
		{
			Host.Write ("quit");
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Host.Write ("log " + message);
		}
	}

	public class AudioSource : Behaviour
	{
		/// <summary>
		/// isPlaying stays true from Play until Stop; Unity sets it false once the clip ends.
		/// </summary>
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
			Host.Write ("sound play " + name);
		}

		public void Stop ()
		{
			isPlaying = false;
			Host.Write ("sound stop " + name);
		}
	}

	public class ParticleSystem : Component
	{
		public void Play ()
		{
			Host.Write ("particles play " + name);
		}

		public void Stop ()
		{
			Host.Write ("particles stop " + name);
		}
	}

	public class Renderer : Component
	{
		public int sortingOrder { get; set; }
		public Material sharedMaterial { get; set; } = new Material ();
	}

	public class Material
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2> ();

		public Vector2 GetTextureOffset (string name)
		{
			Vector2 offset;
			offsets.TryGetValue (name, out offset);
			return offset;
		}

		public void SetTextureOffset (string name, Vector2 value)
		{
			offsets[name] = value;
		}
	}

	public class BoxCollider : Component
	{
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type type;

		public RequireComponent (Type type)
		{
			this.type = type;
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public sealed class HeaderAttribute : Attribute
	{
		public HeaderAttribute (string header)
		{
		}
	}

	[AttributeUsage (AttributeTargets.Field, AllowMultiple = true)]
	public sealed class SpaceAttribute : Attribute
	{
		public SpaceAttribute (float height)
		{
		}
	}
}
