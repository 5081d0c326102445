/*
 * Plays a two-stage scene where the "hummer" object strikes the house. Start swings "h" back and
 * forth and shakes "house". hummerDrag and hummer2Drag each start a scale pulse on hummer, set a
 * separate GameManager flag and add a Drag component. Hummer1Step and Hummer2Step each begin a
 * chain of iTween oncomplete callbacks, and the callback names must match the method names
 * exactly. Each chain moves the hammer, swings it, waits, reveals crack sprites, then pauses its
 * tweens and moves it away. Both stages share the hummer object and the hsound audio source. The
 * second chain ends by loading scene3.
 */
using UnityEngine;
using System.Collections;

public class scene2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Setting the start tilt to -8 makes the ping-pong rotation to 17.58 sweep about 25.58
		// degrees in each 0.75 second half-cycle.
		GameObject.Find ("h").transform.localRotation = Quaternion.Euler(0f, 0f, -8f);

		iTween.RotateTo(GameObject.Find("h"),iTween.Hash("z",17.58f,"loopType",iTween.LoopType.pingPong,"time",0.75f,"easeType",iTween.EaseType.linear));
		// The shake starts after a 0.5 second delay and lasts 1.5 seconds.
		iTween.ShakePosition(GameObject.Find("house"),iTween.Hash("amount",new Vector3(0.05f,0.05f,0.05f),"time",1.5f,"delay",0.5f));



	
	
	


	}

	void hummerDrag()
	{

		// A ping-pong scale to 1.1 over 0.3 seconds pulses the hammer.
		iTween.ScaleTo(GameObject.Find("hummer"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.3f,"easetype",iTween.EaseType.linear,
		                                                       "looptype",iTween.LoopType.pingPong));
		GameManager.Instance.hummer1Draggable = true;
		// AddComponent adds a new Drag each time it is called, so hummer2Drag later adds another
		// one.
		GameObject.Find ("hummer").AddComponent<Drag> ();
	}
	void Update () {



	
	}

	/// <summary>
	/// Starts the first strike. Each step is started by the previous tween's oncomplete name:
	/// HummerRotation, hummer1Swinging, hummer1Cracks, Humm2Move, hummer2Drag.
	/// </summary>
	public void Hummer1Step()
	{
		// isLocal moves in parent space. The 0.1 second move places the hammer before
		// HummerRotation starts the swing.
		iTween.MoveTo(GameObject.Find("hummer"),iTween.Hash("x",-4.1f,"y",-0.65f,"time",0.1f,"easetype",iTween.EaseType.linear,
		"isLocal",true,"oncomplete","HummerRotation","oncompleteTarget",this.gameObject));
	}
	void HummerRotation()
	{
		GameObject.Find ("hsound").GetComponent<AudioSource> ().Play ();
		// The ping-pong swing to 36.5 degrees at 65 degrees per second keeps looping until
		// hummer1Cracks pauses it.
		iTween.RotateTo(GameObject.Find("hummer"),iTween.Hash("z",36.5f,"speed",65f,"easetype",iTween.EaseType.easeInElastic,
		                                                      "isLocal",true,"looptype",iTween.LoopType.pingPong));
		// This 0.01 second scale works as a near-instant trigger for hummer1Swinging. The rotation
		// loop has no oncomplete set.
		iTween.ScaleTo(GameObject.Find("hummer"),iTween.Hash("z",0f,"time",0.01f,"easetype",iTween.EaseType.linear,"isLocal",
		           true,"oncomplete","hummer1Swinging","oncompleteTarget",this.gameObject));

		                                                      




	}

	void hummer1Swinging()
	{
		// The 5.7 second wait runs in a coroutine, so the swing keeps animating until the cracks
		// appear.
		StartCoroutine (hummer1Cracks ());
	}

	IEnumerator hummer1Cracks()
	{
		yield return new WaitForSeconds(5.7f);

		// Each crack sprite gets opaque white, a tint that shows it with its own texture colors.
		GameObject.Find ("c1").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);
		GameObject.Find ("c2").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);
		GameObject.Find ("c3").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);
		GameObject.Find ("c4").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);
		GameObject.Find ("c5").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);
		GameObject.Find ("c6").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);
		GameObject.Find ("c7").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);
		GameObject.Find ("c7a").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);
		GameObject.Find ("c8a").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);
		GameObject.Find ("c9a").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);
		GameObject.Find ("d1").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);
		GameObject.Find ("j1").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);
		GameObject.Find ("j2").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);
	
		// This pauses the hammer's running tweens, including the looping rotation and the drag
		// pulse, before the new MoveTo is added.
		iTween.Pause(GameObject.Find("hummer"));
		iTween.MoveTo(GameObject.Find("hummer"),iTween.Hash("x",-4.48f,"y",-2f,"time",1f,"easetype",iTween.EaseType.easeOutElastic,
		                   "isLocal",true,"oncomplete","Humm2Move","oncompleteTarget",this.gameObject));
		// The swing sound stops together with the swing.
		GameObject.Find ("hsound").GetComponent<AudioSource> ().Stop();

	}

	void Humm2Move()
	{
		// This goes to the same spot hummer1Cracks moved to, so it mostly adds a short settle
		// before hummer2Drag.
		iTween.MoveTo(GameObject.Find("hummer"),iTween.Hash("x",-4.48f,"y",-2f,"time",0.2f,"easetype",iTween.EaseType.easeOutElastic,
		                                                    "isLocal",true,"oncomplete","hummer2Drag","oncompleteTarget",this.gameObject));
	}

	void hummer2Drag()
	{
		// Only paused scale tweens are resumed, so the paused rotation stays stopped.
		iTween.Resume (GameObject.Find ("hummer"),"scale");
		iTween.ScaleTo(GameObject.Find("hummer"),iTween.Hash("x",1.12f,"y",1.12f,"time",0.3f,"easetype",iTween.EaseType.linear,
		                                                      "looptype",iTween.LoopType.pingPong));

		// hummer2Draggable marks the second stage, just as hummerDrag sets hummer1Draggable for the
		// first.
		GameManager.Instance.hummer2Draggable = true;
		GameObject.Find ("hummer").AddComponent<Drag> ();

	}

	public void Hummer2Step()
	{
		// This is the second strike position. From here the chain runs Hummer2Rotation,
		// hummer2Swinging, hummer2Cracks and nextscene.
		iTween.MoveTo(GameObject.Find("hummer"),iTween.Hash("x",-3.77f,"y",-1.59f,"time",0.1f,"easetype",iTween.EaseType.linear,
		                                                    "isLocal",true,"oncomplete","Hummer2Rotation","oncompleteTarget",this.gameObject));
	}
	void Hummer2Rotation()
	{
		GameObject.Find ("hsound").GetComponent<AudioSource> ().Play ();
		// The second swing goes to 41 degrees at 62 degrees per second, again looping until
		// hummer2Cracks pauses it.
		iTween.RotateTo(GameObject.Find("hummer"),iTween.Hash("z",41f,"speed",62f,"easetype",iTween.EaseType.easeInElastic,
		                                                      "isLocal",true,"looptype",iTween.LoopType.pingPong));
		// The 0.01 second scale only serves as a trigger for hummer2Swinging, as in the first
		// stage.
		iTween.ScaleTo(GameObject.Find("hummer"),iTween.Hash("z",0f,"time",0.01f,"easetype",iTween.EaseType.linear,"isLocal",
		                                                     true,"oncomplete","hummer2Swinging","oncompleteTarget",this.gameObject));


	}

	void hummer2Swinging()
	{
		StartCoroutine (hummer2Cracks ());
	}

	IEnumerator hummer2Cracks()
	{

		// The 5.8 second wait lets the second swing animate before the cracks appear.
		yield return new WaitForSeconds(5.8f);

		// These sprites are revealed the same way as in the first stage. d1 is set again, which
		// leaves it unchanged.
		GameObject.Find ("c9").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);
		GameObject.Find ("c10").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);
		GameObject.Find ("c11").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);
		GameObject.Find ("j3").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);
		GameObject.Find ("j4").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);
		GameObject.Find ("j5").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);
		GameObject.Find ("j6").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);
		GameObject.Find ("d1").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);


				iTween.Pause(GameObject.Find("hummer"));
		// Moves the hammer to x -8 in 0.1 seconds, and its oncomplete loads scene3 through
		// nextscene.
		iTween.MoveTo(GameObject.Find("hummer"),iTween.Hash("x",-8f,"y",-2f,"time",0.1f,"easetype",iTween.EaseType.easeOutElastic,
		                                                    "isLocal",true,"oncomplete","nextscene","oncompleteTarget",this.gameObject));
		GameObject.Find ("hsound").GetComponent<AudioSource> ().Stop();

	}

	void nextscene()
	{
		Application.LoadLevel ("scene3");
	}


	}
