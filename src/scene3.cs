/*
 * Runs one animated scene: Start tweens bumb1 into place, and when that tween ends it adds
 * distance_formula to bumb1, while bumb1Step and bumb2Step bring in bumb2 and bumb3 the same way.
 * downArrow and downArrow1 move hint arrows, and barStep slides the bar in and points Arrow1 at
 * it. btn_on calls blast, which sets the shared counter i and starts the countdown coroutine. That
 * coroutine reschedules itself until i reaches zero, then hides the scene, plays the explosion and
 * loads scene4. Each object is looked up by name with GameObject.Find, so each name must match an
 * active object or the call throws.
 */
using UnityEngine;
using System.Collections;

public class scene3 : MonoBehaviour {

	/// <summary>
	/// Counter shared by every countdown call; blast sets it to 10.
	/// </summary>
	private int i;
	/// <summary>
	/// Shows the countdown; it is destroyed when the counter reaches zero.
	/// </summary>
	public tk2dTextMesh count;

	void Start () {
		TeltaLia.InitializeAdmobInterstitial ();

		// iTween sends the oncomplete message by name to this object, so the method name must
		// match "b1Drag"; distance_formula is added only after the 1 s elastic move ends at local
		// (-0.88, -2.52).
		iTween.MoveTo (GameObject.Find("bumb1"),iTween.Hash("x", -0.88f , "y", -2.52f , "time", 1f, "easetype", iTween.EaseType.easeOutElastic , 
	                   "isLocal", true,"oncomplete","b1Drag","oncompleteTarget",gameObject));
		
		// The 0.3 s ping-pong pulse runs on its own and keeps looping after the move completes.
		iTween.ScaleTo(GameObject.Find("bumb1"), iTween.Hash("x", 1.058f, "y", 1.078f, "time", 0.3f, "easetype", iTween.EaseType.linear,
		                                                     "looptype", iTween.LoopType.pingPong));
	}

	void b1Drag() 
	{
		// Each call adds another distance_formula, so this relies on the tween's oncomplete firing
		// once.
		GameObject.Find ("bumb1").AddComponent<distance_formula> ();
	}

	
	public void bumb1Step()
	{
		// Same target as bumb1, with b2Drag as the callback.
		iTween.MoveTo (GameObject.Find("bumb2"),iTween.Hash("x", -0.88f , "y", -2.52f , "time", 1f, "easetype", iTween.EaseType.easeOutElastic , 
		                                                   "isLocal", true,"oncomplete","b2Drag","oncompleteTarget",gameObject));
		
		iTween.ScaleTo(GameObject.Find("bumb2"), iTween.Hash("x", 1.058f, "y", 1.078f, "time", 0.3f, "easetype", iTween.EaseType.linear,
		                                                     "looptype", iTween.LoopType.pingPong));
	}
	
	public void bumb2Step()
	{
		iTween.MoveTo (GameObject.Find("bumb3"),iTween.Hash("x", -0.88f , "y", -2.52f , "time", 1f, "easetype", iTween.EaseType.easeOutElastic , 
		                                                   "isLocal", true,"oncomplete","b3Drag","oncompleteTarget",gameObject));
		
		// Here x scales to 1.078, matching y, unlike bumb1 and bumb2.
		iTween.ScaleTo(GameObject.Find("bumb3"), iTween.Hash("x", 1.078f, "y", 1.078f, "time", 0.3f, "easetype", iTween.EaseType.linear,
		                                                     "looptype", iTween.LoopType.pingPong));
	}

	void b2Drag() 
	{
		GameObject.Find ("bumb2").AddComponent<distance_formula> ();
	}

	void b3Drag() 
	{
		GameObject.Find ("bumb3").AddComponent<distance_formula> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void downArrow(float pX, float pY)
	{
		// Alpha 0 hides the arrow during the swap below but keeps the object active, which later
		// GameObject.Find calls need.
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		// Stops any running iTween on the arrow so it cannot move the arrow away from the new
		// position.
		iTween.Stop(GameObject.Find ("Arrow"));
		
		// Removes either effect so only the DownArrowEffect added below remains.
		if(GameObject.Find("Arrow").GetComponent<DownArrowEffect>()!=null)
		{
			Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
		}
		if(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>()!=null)
		{
			Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());
		}

		// The two-argument Vector3 sets z to 0.
		GameObject.Find ("Arrow").transform.position=new Vector3 (pX, pY);
		GameObject.Find ("Arrow").AddComponent<DownArrowEffect> ();
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);

	}

	/// <summary>
	/// Same steps as downArrow, applied to Arrow1.
	/// </summary>
	public void downArrow1(float pX, float pY)
	{
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		iTween.Stop(GameObject.Find ("Arrow1"));
		
		if(GameObject.Find("Arrow1").GetComponent<DownArrowEffect>()!=null)
		{
			Destroy(GameObject.Find("Arrow1").GetComponent<DownArrowEffect>());
		}
		if(GameObject.Find("Arrow1").GetComponent<LeftArrowEffect>()!=null)
		{
			Destroy(GameObject.Find("Arrow1").GetComponent<LeftArrowEffect>());
		}
		
		GameObject.Find ("Arrow1").transform.position=new Vector3 (pX, pY);
		GameObject.Find ("Arrow1").AddComponent<DownArrowEffect> ();
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		
	}

	void btn_on() 
	{
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		blast ();
		// Disabling both buttons after blast keeps another press from starting a second countdown
		// chain that would share i.
		GameObject.Find ("on").GetComponent<tk2dButton> ().enabled =false;
		GameObject.Find ("off").GetComponent<tk2dButton> ().enabled =false;
	}

	void btn_off() 
	{
		GameObject.Find ("off").GetComponent<tk2dButton> ().enabled =false;
		// Hides sprite "1"; the final loop in countdown makes it visible again.
		GameObject.Find ("1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
	}

		public void barStep()
		{
		// The empty oncomplete sends no callback when the bar lands.
		iTween.MoveTo (GameObject.Find("bar"),iTween.Hash("x", 4.17f , "y", -1.77f , "time", 1f, "easetype", iTween.EaseType.easeOutElastic , 
				                                                   "isLocal", true,"oncomplete","","oncompleteTarget",gameObject));
								
		// Arrow1 is placed at once, not after the bar's 1 s move.
		downArrow1(2.88f,-2f);
		}

	/// <summary>
	/// Each call waits, decrements i and shows it. While i is still at least 1, it starts the next
	/// call with 0.6 s. From blast, the text shows 9 at 0.5 s, 8 at 1.1 s, and 0 at 5.9 s.
	/// </summary>
	IEnumerator countdown ( float duration)
		{
				yield return new WaitForSeconds (duration);

				// The isPlaying check keeps a beep that outlasts the tick from restarting.
				if(!GameObject.Find ("beep").GetComponent<AudioSource>().isPlaying)
				{
					GameObject.Find ("beep").GetComponent<AudioSource>().Play ();	
				} 
	
		i= i-1;
		
			count.text = ""+i;		
	
		
		
			   if (i >= 1)
			  {
					   
					   StartCoroutine (countdown(0.6f));    
				
			   }

			   // When i reaches zero, the branch above has not scheduled another call, so the
			   // chain ends here.
			   if(i==0)
			   {
			GameObject.Find ("house").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			 
			GameObject.Find ("Fireball").GetComponent<ParticleSystem> ().Play ();

			GameObject.Find ("ex").GetComponent<AudioSource> ().Play ();
			
			GameObject.Find ("beep").GetComponent<AudioSource>().Stop ();
			 
			iTween.ShakePosition(GameObject.Find("house"), iTween.Hash("amount", new Vector3(0.02f, 0.02f,0.02f), "time", 1.5f ,"delay",0.1f));


			GameObject.Find ("bumb1a").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			GameObject.Find ("bumb2a").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			GameObject.Find ("bumb3a").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

			GameObject.Find ("c1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);	
			GameObject.Find ("c2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);	
			GameObject.Find ("c3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);	
			GameObject.Find ("c4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);	
			GameObject.Find ("c5").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);	
			GameObject.Find ("c6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);	
			GameObject.Find ("c7").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);	
			GameObject.Find ("c7a").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);	
			GameObject.Find ("c8a").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);	
			GameObject.Find ("c9a").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);	
			GameObject.Find ("d1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			GameObject.Find ("j5").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			GameObject.Find ("j6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			GameObject.Find ("d1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			GameObject.Find ("j4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			GameObject.Find ("j2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);			
			GameObject.Find ("c9").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			GameObject.Find ("c10").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			GameObject.Find ("c11").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			GameObject.Find ("j3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			GameObject.Find ("1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			GameObject.Find ("bar").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			GameObject.Find ("on").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			GameObject.Find ("off").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
				
			// This loop's i is local and hides the field. It shows sprites named "1" to "27",
			// including "1", which was hidden just above.
			for (int i = 1; i <= 27; i++)
			{
				GameObject.Find ("" + i).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);	
			}
			

			
			// Destroys the tk2dTextMesh component, not its GameObject.
			Destroy(count);
			yield return new WaitForSeconds (1f);
			
			  // Loads scene4 one second after the explosion starts.
			  Application.LoadLevel("scene4");
			   }
		}
		

	
	public void blast()
	{
		 
		// Starting at 10 gives ten ticks, showing 9 down to 0.
		i =10;			
		
		StartCoroutine(countdown(0.5f)); 
	}
}
