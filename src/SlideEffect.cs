/*
 * Rotates its object about a named axis after a half-second wait, then removes itself once the
 * rotation time has elapsed. The static isSlideEffectDone is false during a slide and rotateDone
 * sets it true again, so its value shows whether a slide is in progress; the tween names
 * rotateDone as its completion callback.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SlideEffect : MonoBehaviour {

	private float angle;
	private float time;
	private float speed;
	private string axis;
	public static bool isSlideEffectDone = true;
	public SlideEffect(float angle,float time,float speed,string axis){
		this.angle = angle;
		this.time = time;
		this.axis = axis;
		this.speed = speed;
	}
	void Start () {
	

	}

	IEnumerator slideEffect(float angle, float time, float speed, string axis){

		isSlideEffectDone = false;
		yield return new WaitForSeconds(.5f);
		iTween.RotateTo(gameObject,
		               iTween.Hash(
			axis,angle,
			"time",time,
			"speed",speed,
			"onComplete","rotateDone",
			"onCompleteTarget",gameObject)
		);
		yield return new WaitForSeconds(time);
		Destroy(gameObject.GetComponent<SlideEffect>());
	}

	public static void rotateDone(){
		isSlideEffectDone = true;
	}

	~SlideEffect(){
		angle = 0;
		speed = 0;
		time = 0;
		axis = null;
	}

	// Update is called once per frame
	void Update () {
    

	}
}
