/*
 * Makes its object pulse forever, scaling x and y elastically to 1.1 and back every half second.
 */
using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		iTween.ScaleTo(gameObject,
			               iTween.Hash(
				"x",1.1f,
				"y",1.1f,
				"time",.5f,
				"easetype",iTween.EaseType.easeOutElastic,
				"loopType",iTween.LoopType.pingPong));
	}
}
