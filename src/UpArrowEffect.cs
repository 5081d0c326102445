using UnityEngine;

public class UpArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		iTween.MoveTo(gameObject, iTween.Hash("position",new Vector3 (gameObject.transform.position.x,gameObject.transform.position.y+0.2f,0), 
		                                      "easeType", iTween.EaseType.easeOutSine,"time",.5f,"loopType",iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
