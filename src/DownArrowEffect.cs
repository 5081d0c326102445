using UnityEngine;

public class DownArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The arrow ping-pongs 0.2 units below the spot where it starts, 0.5 s per leg.
		iTween.MoveTo(gameObject, iTween.Hash("position",new Vector3 (gameObject.transform.position.x,gameObject.transform.position.y-0.2f,0), 
		                                      "easeType", iTween.EaseType.easeOutSine,"time",.5f,"loopType",iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
