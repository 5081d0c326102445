// Stand-in for the Unity engine's object model: game objects, their components and transforms,
// behaviours with their messages and coroutines. Host runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>
		/// Takes effect at the end of the frame; until then the object is still found.
		/// </summary>
		public static void Destroy (Object obj)
		{
			if (obj != null)
				Host.destroying.Add (obj);
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();

		public Transform transform { get; private set; }

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Host.objects.Add (this);
		}

		public static GameObject Find (string name)
		{
			return Host.objects.Find (o => o.name == name);
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof (T));
		}

		/// <summary>
		/// Adds first the [RequireComponent] types that the object lacks.
		/// </summary>
		public Component AddComponent (Type type)
		{
			foreach (RequireComponent needed in type.GetCustomAttributes (typeof (RequireComponent), true))
				if (GetComponent (needed.type) == null)
					AddComponent (needed.type);
			Component component = (Component)Activator.CreateInstance (type, true);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)GetComponent (typeof (T));
		}

		Component GetComponent (Type type)
		{
			return components.Find (type.IsInstanceOfType);
		}

		/// <summary>
		/// Calls the method of that name, whatever its access, on each behaviour of the object. One
		/// that returns IEnumerator is started as a coroutine.
		/// </summary>
		public void SendMessage (string methodName)
		{
			foreach (Component component in components.ToArray ())
				if (component is MonoBehaviour behaviour)
					behaviour.Call (methodName);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		bool on = true;

		/// <summary>
		/// A disabled behaviour gets no Update. Turning it off calls its OnDisable.
		/// </summary>
		public bool enabled {
			get { return on; }
			set {
				if (on && !value && this is MonoBehaviour behaviour)
					behaviour.Call ("OnDisable");
				on = value;
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print (object message)
		{
			Debug.Log (message);
		}

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine (this, routine);
			Host.coroutines.Add (coroutine);
			coroutine.Step ();
			return coroutine;
		}

		internal void Call (string methodName)
		{
			for (Type type = GetType (); type != typeof (MonoBehaviour); type = type.BaseType) {
				MethodInfo method = type.GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (method == null)
					continue;
				object result;
				try {
					result = method.Invoke (this, null);
				} catch (TargetInvocationException e) {
					ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
					throw;
				}
				if (result is IEnumerator routine)
					StartCoroutine (routine);
				return;
			}
		}
	}

	public sealed class Coroutine
	{
		readonly MonoBehaviour owner;
		readonly IEnumerator routine;
		double resumeAt;
		int steppedFrame = -1;
		bool done;

		internal Coroutine (MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}

		/// <summary>
		/// Over when it has run to its end or its behaviour is gone.
		/// </summary>
		internal bool Over { get { return done || owner.destroyed; } }

		/// <summary>
		/// Due once its wait has passed, and never twice in one frame.
		/// </summary>
		internal bool Due { get { return !Over && steppedFrame < Host.frame && Host.now >= resumeAt - 1e-6; } }

		internal void Step ()
		{
			steppedFrame = Host.frame;
			if (!routine.MoveNext ()) {
				done = true;
				return;
			}
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			resumeAt = Host.now + (wait == null ? 0 : wait.seconds);
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// Parents neither rotate nor scale their children: a world value is the parent's plus the
	/// local one. Euler angles are kept as given, not wrapped.
	/// </summary>
	public class Transform : Component
	{
		Transform parentTransform;

		public Vector3 localPosition { get; set; }
		public Vector3 localEulerAngles { get; set; }
		public Vector3 localScale { get; set; } = new Vector3 (1, 1, 1);

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position, angles = eulerAngles;
				parentTransform = value;
				position = world;
				eulerAngles = angles;
			}
		}

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Vector3 eulerAngles {
			get { return parentTransform == null ? localEulerAngles : parentTransform.eulerAngles + localEulerAngles; }
			set { localEulerAngles = parentTransform == null ? value : value - parentTransform.eulerAngles; }
		}

		public Quaternion localRotation {
			get { return Quaternion.Euler (localEulerAngles); }
			set { localEulerAngles = value.eulerAngles; }
		}

		public void Rotate (Vector3 eulers)
		{
			localEulerAngles += eulers;
		}

		/// <summary>
		/// Moves along the object's own axes, as it is turned.
		/// </summary>
		public void Translate (Vector3 translation)
		{
			position += Quaternion.Euler (eulerAngles) * translation;
		}
	}
}
