using UnityEngine;

public class LeftArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The arrow ping-pongs 0.2 units to the right of the spot where it starts, in 0.5 s per
		// leg.
		iTween.MoveTo(gameObject, iTween.Hash("position",new Vector3 (gameObject.transform.position.x + 0.2f,gameObject.transform.position.y,0), 
		                                      "easeType", iTween.EaseType.easeOutSine,"time",.5f,"loopType",iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
		   
	}
}
