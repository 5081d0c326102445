using UnityEngine;

public class LoopRotate : MonoBehaviour {

void Start () {
		gameObject.transform.Rotate(Vector3.zero);
			// Turns toward -1080 degrees, three full turns, at a linear speed of 45 and loops
			// forever.
			iTween.RotateTo(gameObject,iTween.Hash("z",-1080f,"loopType",iTween.LoopType.loop,"speed",45f,"easeType",iTween.EaseType.linear));	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
