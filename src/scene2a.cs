/*
 * Plays a three-punch sequence that btn_h starts. Each step is an iTween RotateTo on "h", and its
 * oncomplete calls the next of rotate1 to rotate5 by name. The odd-numbered steps shake "house",
 * reveal crack sprites by setting them to opaque white, and swing h back to -9. The even-numbered
 * steps and btn_h swing h to 17.58 and play the "punch" sound. The last shake's oncomplete calls
 * nextscene, which shows an interstitial ad and loads scene3.
 */
using UnityEngine;

public class scene2a : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
		
		
		
	}
	

	void btn_h()
	{
		// Two RotateTo calls are added on h in the same call. Only the second one carries the
		// rotate1 callback that drives the chain.
		iTween.RotateTo(GameObject.Find("h"),iTween.Hash("z",-8f,"time",0.75f,"easeType",iTween.EaseType.linear,
		                                                       "oncomplete",string.Empty,"oncompleteTarget",this.gameObject));
		// Disabling the button stops btn_h from restarting the sequence while it runs.
		GameObject.Find ("h").GetComponent<tk2dButton> ().enabled = false;
		// Alpha 0 hides the arrow for the rest of the scene.
		GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,0f);


		iTween.RotateTo(GameObject.Find("h"),iTween.Hash("z",17.58f,"time",0.75f,"easeType",iTween.EaseType.linear,
		                                                 "oncomplete","rotate1","oncompleteTarget",this.gameObject));
		// This is the first of three punch sounds, one per swing toward 17.58.
		GameObject.Find ("punch").GetComponent<AudioSource>().Play();
		                                                 
	}
	void rotate1()
	{
		// This first shake uses amount 0.05. rotate3 uses 0.08 for the second hit.
		iTween.ShakePosition(GameObject.Find("house"),iTween.Hash("amount",new Vector3(0.05f,0.05f,0.05f),"time",1.5f,"delay",0.1f,
		                                                          "oncomplete",string.Empty,"oncompleteTarget",this.gameObject));
		GameObject.Find ("c1").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);
		GameObject.Find ("c2").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);
		GameObject.Find ("c3").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);
		GameObject.Find ("c4").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);


			
		// The 0.4 second swing back to -9 hands off to rotate2.
		iTween.RotateTo(GameObject.Find("h"),iTween.Hash("z",-9f,"time",0.4f,"easeType",iTween.EaseType.linear,
		                                                 "oncomplete","rotate2","oncompleteTarget",this.gameObject));


	}
	
	void rotate2()
	{
		
		// The second strike reuses the same target and timing as the first.
		iTween.RotateTo(GameObject.Find("h"),iTween.Hash("z",17.58f,"time",0.75f,"easeType",iTween.EaseType.linear,
		                                                 "oncomplete","rotate3","oncompleteTarget",this.gameObject));	
		GameObject.Find ("punch").GetComponent<AudioSource>().Play();
	}
	void rotate3()
	{
		// The stronger 0.08 shake goes with the largest batch of cracks revealed below.
		iTween.ShakePosition(GameObject.Find("house"),iTween.Hash("amount",new Vector3(0.08f,0.08f,0.08f),"time",1.5f,"delay",0.2f,
		                                                          "oncomplete",string.Empty,"oncompleteTarget",this.gameObject));

		// The 0.5 second swing back to -9 leads to rotate4.
		iTween.RotateTo(GameObject.Find("h"),iTween.Hash("z",-9f,"time",0.5f,"easeType",iTween.EaseType.linear,
		                                                 "oncomplete","rotate4","oncompleteTarget",this.gameObject));

		GameObject.Find ("j1").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);
		GameObject.Find ("c5").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);
		GameObject.Find ("c6").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);

		GameObject.Find ("c7").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);
		GameObject.Find ("c7a").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);
		GameObject.Find ("c8a").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);
		GameObject.Find ("c9a").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);
		GameObject.Find ("d1").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);

		GameObject.Find ("j5").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);
		GameObject.Find ("j6").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);
		GameObject.Find ("d1").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);
		                                                 
	}
	void rotate4()
	{
		// The third strike's callback is rotate5, which finishes the sequence.
		iTween.RotateTo(GameObject.Find("h"),iTween.Hash("z",17.58f,"time",0.75f,"easeType",iTween.EaseType.linear,
		                                                 "oncomplete","rotate5","oncompleteTarget",this.gameObject))	;
		GameObject.Find ("punch").GetComponent<AudioSource>().Play();
	}
	void rotate5()
	{
		// The last shake's oncomplete moves on to the next scene, about 2 seconds later (0.5 delay
		// plus 1.5 time), not the rotation's.
		iTween.ShakePosition(GameObject.Find("house"),iTween.Hash("amount",new Vector3(0.05f,0.05f,0.05f),"time",1.5f,"delay",0.5f,
		                                                          "oncomplete","nextscene","oncompleteTarget",this.gameObject));
		// Returns h to rest at z 0 with no further callback.
		iTween.RotateTo(GameObject.Find("h"),iTween.Hash("z",0f,"time",0.7f,"easeType",iTween.EaseType.linear,
		                                                 "oncomplete",string.Empty,"oncompleteTarget",this.gameObject));

		GameObject.Find ("j4").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);

		GameObject.Find ("j2").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);
		GameObject.Find ("c9").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);
		GameObject.Find ("c10").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);
		GameObject.Find ("c11").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);
		GameObject.Find ("j3").GetComponent<tk2dSprite>().color= new Color (1f,1f,1f,1f);


		                                                 
	}
	void Update () {
		

		
	}

	void nextscene()
	{
		// The interstitial is requested just before loading scene3.
		TeltaLia.ShowAdmobInterstitial();
		Application.LoadLevel ("scene3");
	}

}
