/*
 * Runs the closing scene: it bounces the home, replay and rate buttons into a row, calls
 * TeltaLia.ShowChartboost, and plays a 2.3-second sound and particle burst. home and replay clear
 * the same GameManager progress fields and then load scene1 or scene2.
 */
using UnityEngine;
using System.Collections;

public class scene7 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// All three buttons share y -2.23 and a 1.5-second bounce and differ only in x.
		iTween.MoveTo(GameObject.Find("home"),iTween.Hash("x",-2.231f,"y",-2.23f,"time",1.5f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete",string.Empty,"oncompleteTarget",this.gameObject));	
		iTween.MoveTo(GameObject.Find("replay"),iTween.Hash("x",-0.34f,"y",-2.23f,"time",1.5f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete",string.Empty,"oncompleteTarget",this.gameObject));
		iTween.MoveTo(GameObject.Find("rate"),iTween.Hash("x",1.64f,"y",-2.23f,"time",1.5f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete",string.Empty,"oncompleteTarget",this.gameObject));
		TeltaLia.ShowChartboost ();
		StartCoroutine(sound_partic());
	}

	IEnumerator sound_partic(){
		GameObject.Find("end").GetComponent<AudioSource>().Play();
		GameObject.Find("endpart").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(2.3f);
		GameObject.Find("end").GetComponent<AudioSource>().Stop();
		GameObject.Find("endpart").GetComponent<ParticleSystem>().Stop();
	}

	// Update is called once per frame
	void Update () {
	
	}

	void home(){
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		// The reset comes before LoadLevel so the next run reads cleared flags and zero counts;
		// replay repeats this list, so any new field must be added to both methods.
		GameManager.Instance.hummer1Draggable = false;
		GameManager.Instance.hummer2Draggable = false;
		GameManager.Instance.leverUpEnabled = false;
		GameManager.Instance.leverDownEnabled = false;
		GameManager.Instance.bombsPlaced = 0;
		GameManager.Instance.scene5PiecesPlaced = 0;
		GameManager.Instance.scene6PiecesPlaced = 0;
		Application.LoadLevel("scene1");
	}

	void replay(){
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		GameManager.Instance.hummer1Draggable = false;
		GameManager.Instance.hummer2Draggable = false;
		GameManager.Instance.leverUpEnabled = false;
		GameManager.Instance.leverDownEnabled = false;
		GameManager.Instance.bombsPlaced = 0;
		GameManager.Instance.scene5PiecesPlaced = 0;
		GameManager.Instance.scene6PiecesPlaced = 0;
		// This is the same reset as home, but play restarts at scene2.
		Application.LoadLevel("scene2");
	}

	void rate(){
		TeltaLia.RateUs ();
	}
}
