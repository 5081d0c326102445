/*
 * Animates pieces w1 to w6 one at a time into the same local spot and gives each a
 * distance_formula2 component once it lands. Start handles w1, and each later piece starts only
 * when its public wNstep method is called. nextStep bounces the next button in and runs a short
 * sound and particle celebration. btn_next plays a click and then loads scene7.
 */
using UnityEngine;
using System.Collections;

public class scene6 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// iTween calls w1Drag by name on oncompleteTarget after the one-second bounce, so renaming
		// that method breaks the hand-off without any error; isLocal makes (-1.08, -2.22) relative
		// to the parent.
		iTween.MoveTo(GameObject.Find("w1"),iTween.Hash("x",-1.08f,"y",-2.22f,"time",1.0f,"easetype",iTween.EaseType.easeOutBounce,"isLocal",true,"oncomplete","w1Drag","oncompleteTarget",this.gameObject));	
		// pingPong loops without end, so w1 keeps pulsing toward scale 1.2 every 0.2 seconds while
		// it moves.
		iTween.ScaleTo(GameObject.Find("w1"),iTween.Hash("x",1.2f, "y",1.2f, "time",0.2f, "easetype",iTween.EaseType.spring, "looptype",iTween.LoopType.pingPong));
	}
	
	void w1Drag(){
		// The component is added only after the move completes, not at Start.
		GameObject.Find("w1").AddComponent<distance_formula2>();
	}
	
	// Update is called once per frame
	void Update () {

		}


	public void w2step(){
		// Every piece lands on the same local target as w1.
		iTween.MoveTo(GameObject.Find("w2"),iTween.Hash("x",-1.08f,"y",-2.22f,"time",1.0f,"easetype",iTween.EaseType.easeOutBounce,"isLocal",true,"oncomplete","w2Drag","oncompleteTarget",this.gameObject));	
		// Later pieces pulse toward 1.058 instead of the 1.2 used for w1.
		iTween.ScaleTo(GameObject.Find("w2"),iTween.Hash("x",1.058f, "y",1.058f, "time",0.2f, "easetype",iTween.EaseType.spring, "looptype",iTween.LoopType.pingPong));
	}

	void w2Drag(){
		GameObject.Find("w2").AddComponent<distance_formula2>();
	}
	public void w3step(){
		iTween.MoveTo(GameObject.Find("w3"),iTween.Hash("x",-1.08f,"y",-2.22f,"time",1.0f,"easetype",iTween.EaseType.easeOutBounce,"isLocal",true,"oncomplete","w3Drag","oncompleteTarget",this.gameObject));	
		iTween.ScaleTo(GameObject.Find("w3"),iTween.Hash("x",1.058f, "y",1.058f, "time",0.2f, "easetype",iTween.EaseType.spring, "looptype",iTween.LoopType.pingPong));
	}

	void w3Drag(){
		GameObject.Find("w3").AddComponent<distance_formula2>();
	}
	public void w4step(){
		iTween.MoveTo(GameObject.Find("w4"),iTween.Hash("x",-1.08f,"y",-2.22f,"time",1.0f,"easetype",iTween.EaseType.easeOutBounce,"isLocal",true,"oncomplete","w4Drag","oncompleteTarget",this.gameObject));	
		iTween.ScaleTo(GameObject.Find("w4"),iTween.Hash("x",1.058f, "y",1.058f, "time",0.2f, "easetype",iTween.EaseType.spring, "looptype",iTween.LoopType.pingPong));
	}

	void w4Drag(){
		GameObject.Find("w4").AddComponent<distance_formula2>();
	}
	public void w5step(){
		iTween.MoveTo(GameObject.Find("w5"),iTween.Hash("x",-1.08f,"y",-2.22f,"time",1.0f,"easetype",iTween.EaseType.easeOutBounce,"isLocal",true,"oncomplete","w5Drag","oncompleteTarget",this.gameObject));	
		iTween.ScaleTo(GameObject.Find("w5"),iTween.Hash("x",1.058f, "y",1.058f, "time",0.2f, "easetype",iTween.EaseType.spring, "looptype",iTween.LoopType.pingPong));
	}
	
	void w5Drag(){
		GameObject.Find("w5").AddComponent<distance_formula2>();
	}

	public void w6step(){
		iTween.MoveTo(GameObject.Find("w6"),iTween.Hash("x",-1.08f,"y",-2.22f,"time",1.0f,"easetype",iTween.EaseType.easeOutBounce,"isLocal",true,"oncomplete","w6Drag","oncompleteTarget",this.gameObject));	
		iTween.ScaleTo(GameObject.Find("w6"),iTween.Hash("x",1.058f, "y",1.058f, "time",0.2f, "easetype",iTween.EaseType.spring, "looptype",iTween.LoopType.pingPong));
	}

	void w6Drag(){
		GameObject.Find("w6").AddComponent<distance_formula2>();
	}
	public void nextStep(){
		// Without isLocal, (3.51, -2.1) is a world position.
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",3.51f,"y",-2.1f,"time",1.0f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete",string.Empty,"oncompleteTarget",this.gameObject));
		// The celebration starts at once and runs alongside the button's bounce.
		StartCoroutine(celebrate());
	}


	IEnumerator celebrate(){
		GameObject.Find("psound").GetComponent<AudioSource>().Play();
		GameObject.Find("part").GetComponent<ParticleSystem>().Play();
		// The sound and particles run for 1.5 seconds, and then both are stopped.
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("psound").GetComponent<AudioSource>().Stop();
		GameObject.Find("part").GetComponent<ParticleSystem>().Stop();
	}

	IEnumerator btn_next()
	{
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		// The 0.3-second pause lets the click sound start before the scene load replaces this
		// scene.
		yield return new WaitForSeconds(0.3f);
		Application.LoadLevel("scene7");
	}
}
