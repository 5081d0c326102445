/*
 * Runs the title scene. On start, "rate" rotates on a loop, "text" pulses in size, and "home"
 * spins before homeScale makes it jump and pulse with DOTween while a sound plays. Escape slides
 * "dialog" in and disables the rate and home buttons. no slides it back out and re-enables them,
 * and yes quits the app. btn_home plays a sound and particles, waits 1.5 seconds in total, then
 * loads scene2.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening.Plugins.Options;
using DG.Tweening;



public class scene1 : MonoBehaviour {
	
// Use this for initialization

	void Start () {

	// With "speed" instead of "time", iTween works out the duration from the angle. Starting at z
	// 0, 10 degrees at 10 degrees per second gives about one second per loop.
	iTween.RotateTo(GameObject.Find("rate"),iTween.Hash("z",10f,"speed",10f,"looptype",iTween.LoopType.loop));

	iTween.ScaleTo(GameObject.Find("text"),iTween.Hash("x",1.042f,"y",1.042f,"time",0.3f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		// 2160 degrees is six full turns in one second. On completion iTween sends homeScale to
		// this object by name, so renaming homeScale breaks the chain.
		iTween.RotateTo(GameObject.Find("home"),iTween.Hash("z",2160f,"time",1f,"easetype",iTween.EaseType.linear,
		                 "oncomplete","homeScale",
		                 "oncompleteTarget",this.gameObject));




	}
	
	// Update is called once per frame

	void Update () {
		// Orientation is reassigned every frame, which keeps the screen landscape-left.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		Screen.orientation = ScreenOrientation.LandscapeLeft;


		
		if(Input.GetKeyUp(KeyCode.Escape))
			
		{
			// Moves dialog to x 0, y 0. no() sends it back to x 9 using the same time and ease.
			iTween.MoveTo(GameObject.Find("dialog"),iTween.Hash("x",0f,"y",0f,"time",1.5f,
			                                                    "delay",0f,"easetype",iTween.EaseType.easeOutElastic,
			                                                    "oncomplete",string.Empty,"oncompletetarget",this.gameObject));
			// The buttons stay disabled while the dialog is shown, until no() re-enables them.
			GameObject.Find ("rate").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("home").GetComponent<tk2dButton> ().enabled = false; 
		}

		

	}

	void homeScale()
	{


		// Jumps to the local target with power 1, making 5 hops over 3 seconds.
		GameObject.Find ("home").transform.DOLocalJump (new Vector3 (-1.13f, -1.57f, 0), 1f, 5, 3f).SetEase (Ease.Unset); 
		// Scales to 1.75 over 2 seconds with 7 restart loops, which is about 14 seconds of
		// pulsing.
		GameObject.Find ("home").transform.DOScale (1.75f, 2f).SetEase (Ease.Flash).SetLoops(7, LoopType.Restart);

		GameObject.Find ("jmp").GetComponent<AudioSource> ().Play ();

		StartCoroutine (home1 ());


	}

	IEnumerator home1()
	{
		yield return new WaitForSeconds(0.5f);

	}

	void btn_home()
	{
		StartCoroutine (button1 ());
	}

	IEnumerator button1()
	{
		GameObject.Find ("psound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("star").GetComponent<ParticleSystem> ().Play ();


		// The 1.2 and 0.3 second waits put 1.5 seconds between the press and the scene load, so
		// the sounds have time to play.
		yield return new WaitForSeconds(1.2f);
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds(0.3f);
		Application.LoadLevel ("scene2");



		
	}

	public void no()
	{
			iTween.MoveTo(GameObject.Find("dialog"),iTween.Hash("x",9f,"y",0f,"time",1.5f,
		                                                    "delay",0f,"easetype",iTween.EaseType.easeOutElastic,
		                                                    "oncomplete",string.Empty,"oncompletetarget",this.gameObject));
		GameObject.Find ("rate").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("home").GetComponent<tk2dButton> ().enabled = true; 
	}
	
	public void yes()
	{
			Application.Quit ();
		
		
	}

	void rate()
	{
			
			TeltaLia.RateUs(); 
	}
	
}
