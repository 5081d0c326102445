// Stand-in for the Unity player's frame loop, with the driver that the start and the tests use
// in its place: run a frame, press, move and release the mouse, let a key up, load a scene, and
// read the log of what the game did.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Object> destroying = new List<Object> ();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		internal static string loading;
		internal static int frame;
		internal static double now;

		static GameObject pressed;
		static bool pressing, held, releasing, building;

		/// <summary>
		/// What the game did, line by line: scene loaded, sound, particles, URL opened, quit,
		/// Debug.Log and print, and what the tk2d and ad stand-ins report.
		/// </summary>
		public static readonly List<string> Log = new List<string> ();

		public static bool Echo = true;

		/// <summary>
		/// Builds the named scene's objects; scenes are not written, the host sets this.
		/// </summary>
		public static Action<string> SceneLoader;

		public static string Scene { get; private set; }

		/// <summary>
		/// The device the game runs on: Android, unless set after Reset.
		/// </summary>
		public static RuntimePlatform Platform;

		public static void Reset ()
		{
			objects.Clear ();
			destroying.Clear ();
			coroutines.Clear ();
			Log.Clear ();
			loading = null;
			Scene = null;
			Platform = RuntimePlatform.Android;
			frame = 0;
			now = 0;
			Time.time = Time.deltaTime = 0;
			Input.keyUp = null;
			Input.mousePosition = Vector3.zero;
			pressed = null;
			pressing = held = releasing = building = false;
			DG.Tweening.DOTween.tweens.Clear ();
			UnityEngine.Advertisements.Advertisement.gameId = null;
		}

		/// <summary>
		/// Destroys every object at once and builds the named scene with SceneLoader; what the
		/// building sets is not logged.
		/// </summary>
		public static void Load (string scene)
		{
			foreach (GameObject o in objects.ToArray ())
				Remove (o);
			Scene = scene;
			Write ("load " + scene);
			building = true;
			SceneLoader (scene);
			building = false;
		}

		/// <summary>
		/// Start for the behaviours that have not had it, the mouse, Update, the tweens, the
		/// coroutines that are due, then the end of the frame: destroys and a pending scene load.
		/// </summary>
		public static void Frame (float seconds)
		{
			frame++;
			now += seconds;
			Time.time = (float)now;
			Time.deltaTime = seconds;
			foreach (MonoBehaviour behaviour in Behaviours ())
				if (!behaviour.started && behaviour.enabled) {
					behaviour.started = true;
					behaviour.Call ("Start");
				}
			Mouse ();
			foreach (MonoBehaviour behaviour in Behaviours ())
				if (behaviour.started && behaviour.enabled)
					behaviour.Call ("Update");
			DG.Tweening.DOTween.Step (seconds);
			foreach (Coroutine coroutine in coroutines.ToArray ())
				if (coroutine.Due)
					coroutine.Step ();
			coroutines.RemoveAll (c => c.Over);
			while (destroying.Count > 0) {
				Object[] batch = destroying.ToArray ();
				destroying.Clear ();
				foreach (Object o in batch)
					Remove (o);
			}
			Input.keyUp = null;
			if (loading != null) {
				string scene = loading;
				loading = null;
				Load (scene);
			}
		}

		/// <summary>
		/// The mouse goes down on the object at the next frame; only an object with a BoxCollider
		/// hears it.
		/// </summary>
		public static void Press (GameObject target)
		{
			pressed = target;
			pressing = true;
			Input.mousePosition = Camera.main.WorldToScreenPoint (target.transform.position);
		}

		public static void MoveMouse (Vector3 world)
		{
			Input.mousePosition = Camera.main.WorldToScreenPoint (world);
		}

		public static void Release ()
		{
			releasing = true;
		}

		public static void KeyUp (KeyCode key)
		{
			Input.keyUp = key;
		}

		internal static void Write (string line)
		{
			if (building)
				return;
			Log.Add (line);
			if (Echo)
				Console.WriteLine (line);
		}

		static void Mouse ()
		{
			if (pressing) {
				pressing = false;
				held = pressed.GetComponent<BoxCollider> () != null;
				if (held)
					pressed.SendMessage ("OnMouseDown");
			} else if (held && !releasing)
				pressed.SendMessage ("OnMouseDrag");
			if (releasing) {
				releasing = false;
				if (held)
					pressed.SendMessage ("OnMouseUp");
				held = false;
				pressed = null;
			}
		}

		static List<MonoBehaviour> Behaviours ()
		{
			List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
			foreach (GameObject o in objects)
				foreach (Component component in o.components)
					if (component is MonoBehaviour behaviour)
						behaviours.Add (behaviour);
			return behaviours;
		}

		/// <summary>
		/// A behaviour's OnDisable runs as it goes; an object takes its components, once all of its
		/// behaviours have had OnDisable, and its children.
		/// </summary>
		static void Remove (Object o)
		{
			if (o.destroyed)
				return;
			if (o is GameObject gameObject) {
				foreach (Component component in gameObject.components.ToArray ())
					if (component is Behaviour going)
						going.enabled = false;
				foreach (Component component in gameObject.components.ToArray ())
					Remove (component);
				o.destroyed = true;
				objects.Remove (gameObject);
				foreach (GameObject child in objects.FindAll (c => c.transform.parent == gameObject.transform))
					Remove (child);
				return;
			}
			Component removed = (Component)o;
			if (removed is Behaviour behaviour)
				behaviour.enabled = false;
			o.destroyed = true;
			removed.gameObject.components.Remove (removed);
		}
	}
}
