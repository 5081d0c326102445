// Stand-in for the game's Unity scenes: each scene is a short table of the objects that its
// scripts find, built in table order, with what the Inspector would hold. Every object is a
// blank placeholder; nothing is drawn.
using System;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Twenty shared names: scene2 builds these objects and hides them all, while scene3 builds
	/// them with their sprites left as they are.
	/// </summary>
	static readonly string[] Cracks = { "c1", "c2", "c3", "c4", "c5", "c6", "c7", "c7a", "c8a", "c9a", "c9", "c10", "c11", "d1", "j1", "j2", "j3", "j4", "j5", "j6" };

	/// <summary>
	/// The loader that Application.LoadLevel goes through.
	/// </summary>
	public static void Build (string scene)
	{
		// It runs before the switch, so an unknown scene name still leaves the TeltaLia object
		// built when the ArgumentException is thrown; Host.Load has already destroyed the previous
		// scene's objects, so each load builds it afresh.
		Ads ();
		switch (scene) {
		case "scene1":
			Blank ("text", "jmp", "psound", "star", "click");
			GameObject dialog = Put ("dialog", 9, 0);
			Put<Rotation> ("sun", 3, 2.5f);
			Put<ScrollScript> ("cloud", 0, 2.8f);
			// The buttons below get this object, named scene1, as their target, each with its own
			// message name.
			GameObject title = Script<scene1> ();
			Button ("home", "btn_home", title, -1.13f, -1.57f);
			Button ("rate", "rate", title, 1.5f, -1.57f);
			Button ("yes", "yes", title, 8.5f, -0.5f).transform.parent = dialog.transform;
			Button ("no", "no", title, 9.5f, -0.5f).transform.parent = dialog.transform;
			break;
		case "scene2":
			Blank ("house", "hsound", "punch");
			Put ("hummer", -5.5f, -2.5f);
			Put<LeftArrowEffect> ("Arrow", -3.6f, -1.8f);
			// Hide needs each object's tk2dSprite, which Put always adds.
			Hide (Blank (Cracks));
			Script<scene2> ();
			Button ("h", "btn_h", Script<scene2a> (), -2.6f, -1.8f);
			break;
		case "scene3":
			// All three start at the same point, at the arrow's x.
			for (int i = 1; i <= 3; i++)
				Put ("bumb" + i, -0.88f, 4);
			Hide (Put ("bumb1a", -1.45f, 0.2f), Put ("bumb2a", 0.06f, 1.2f), Put ("bumb3a", 1.23f, 0));
			Put<UpArrowEffect> ("Arrow", -0.88f, -1.9f);
			Hide (Put ("Arrow1", 2.88f, -1));
			Blank ("selection", "beep", "house", "Fireball", "ex");
			Put ("bar", 8, -1.77f);
			Put<tk2dTextMesh> ("count", 0, 2.5f);
			Blank (Cracks);
			// Twenty-seven objects named 1 to 27, hidden here; scene4 builds the same names
			// visible at x 0.5.
			Hide (Numbers (0, -1.6f));
			GameObject blast = Script<scene3> ();
			// The field is filled here as the Inspector would fill it; Start runs only at the next
			// Host.Frame, so the script sees it already set.
			blast.GetComponent<scene3> ().count = GameObject.Find ("count").GetComponent<tk2dTextMesh> ();
			Button ("on", "btn_on", blast, 2.88f, -2.5f);
			Button ("off", "btn_off", blast, 3.6f, -2.5f);
			break;
		case "scene4":
			Put<tk2dSpriteAnimator> ("c1", -8, -0.8f);
			Put ("t2", -4, -1);
			Put ("t1", 2.8f, -1);
			Blank ("machine", "treefall", "ts", "psound", "star", "click", "a1", "a3", "ty1", "ty2", "ty3", "ty4");
			Put ("gas", 8, -2.25f);
			Put ("truck", -9, -0.75f);
			Numbers (0.5f, -1.6f);
			Put ("tractor", -4.5f, -0.6f);
			GameObject lever = Put ("btn2", 1.25f, -4);
			// btn1 becomes a child of btn2 at the same world point, so its local position is zero
			// and it moves with btn2.
			Put ("btn1", 1.25f, -4).transform.parent = lever.transform;
			// Put<T> returns the component, so .gameObject gives Hide the object itself.
			Hide (Put<RightArrowEffect> ("Arrow", 2.6f, -2.25f).gameObject);
			Next (Script<scene4> ());
			break;
		case "scene5":
			Next (Puzzle<scene5> (11));
			break;
		case "scene6":
			Next (Puzzle<scene6> (6));
			break;
		case "scene7":
			Blank ("end", "endpart", "click", "collision", "partical1");
			Put<bgScrollling> ("bg").speed = 0.1f;
			Put<LoopRotate> ("sun", 3, 2.5f);
			GameObject end = Script<scene7> ();
			Button ("home", "home", end, -2.231f, -5);
			Button ("replay", "replay", end, -0.34f, -5);
			Button ("rate", "rate", end, 1.64f, -5);
			break;
		default:
			throw new ArgumentException ("no scene " + scene);
		}
	}

	/// <summary>
	/// First in every scene, so that any scene can be the first one started.
	/// </summary>
	static void Ads ()
	{
		TeltaLia ads = new GameObject ("TeltaLia").AddComponent<TeltaLia> ();
		ads.PSBannerID = "banner-unit";
		ads.PSInterstitialID = "interstitial-unit";
		ads.PSUnityID = "unity-game";
		ads.GooglePackage = "com.example.househammer";
		ads.BannerPosition = AMPosition.Bottom;
		ads.GameAccount = AccountName.JalvaNex;
		ads.GameGenre = GameType.Game2D;
	}

	/// <summary>
	/// Pieces w1 to wN wait above the screen; their outlines, hidden, stand in two rows of six,
	/// apart from each other and from the drop point (-1.08, -2.22).
	/// </summary>
	static GameObject Puzzle<T> (int pieces) where T : Component
	{
		for (int i = 1; i <= pieces; i++) {
			Put ("w" + i, -1.08f, 5);
			// Outline x is -2.4 plus 0.9 per column: w1 at (-2.4, 1), w6 at (2.1, 1), w7 back at
			// (-2.4, 0), w11 at (1.2, 0).
			Hide (Put ("w" + i + "a", -2.4f + 0.9f * ((i - 1) % 6), i <= 6 ? 1 : 0));
		}
		// With no point given, the arrow sits at the origin.
		Hide (Put ("Arrow"));
		Blank ("selection", "psound", "part", "click");
		return Script<T> ();
	}

	static GameObject Put (string name, float x = 0, float y = 0)
	{
		GameObject placeholder = new GameObject (name);
		placeholder.transform.position = new Vector3 (x, y, 0);
		// Every placeholder carries a tk2dSprite, an AudioSource, a ParticleSystem and a Renderer,
		// so a script's GetComponent for any of these finds one; Hide depends on the sprite.
		placeholder.AddComponent<tk2dSprite> ();
		placeholder.AddComponent<AudioSource> ();
		placeholder.AddComponent<ParticleSystem> ();
		placeholder.AddComponent<Renderer> ();
		return placeholder;
	}

	static T Put<T> (string name, float x = 0, float y = 0) where T : Component
	{
		// T is added after those four, so the object holds all five.
		return Put (name, x, y).AddComponent<T> ();
	}

	static GameObject[] Blank (params string[] names)
	{
		// ConvertAll keeps the order of the names, so the objects are built in table order, all at
		// the origin; where names repeat, GameObject.Find returns the first one built.
		return Array.ConvertAll (names, name => Put (name));
	}

	static GameObject[] Numbers (float x, float y)
	{
		GameObject[] numbers = new GameObject[27];
		for (int i = 1; i <= 27; i++)
			numbers[i - 1] = Put ("" + i, x, y);
		return numbers;
	}

	static void Hide (params GameObject[] objects)
	{
		foreach (GameObject o in objects)
			o.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
	}

	static GameObject Script<T> () where T : Component
	{
		// The object is named after the type, such as scene3, so a send command can address the
		// script by that name.
		GameObject script = new GameObject (typeof (T).Name);
		script.AddComponent<T> ();
		return script;
	}

	static GameObject Button (string name, string message, GameObject target, float x, float y)
	{
		tk2dButton button = Put<tk2dButton> (name, x, y);
		button.targetObject = target;
		button.messageName = message;
		return button.gameObject;
	}

	/// <summary>
	/// The next button waits off the screen, pulsing.
	/// </summary>
	static void Next (GameObject script)
	{
		// The button at (8, -2.1) targets the scene's script with btn_next, and ScaleBtnEffect is
		// added to the same object.
		Button ("next", "btn_next", script, 8, -2.1f).AddComponent<ScaleBtnEffect> ();
	}
}
