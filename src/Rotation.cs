using UnityEngine;

public class Rotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
		gameObject.transform.Rotate(new Vector3(0,0,5));
			// One long linear spin toward -15000 degrees at speed 20. It does not loop.
			iTween.RotateTo(gameObject,iTween.Hash("z",-15000f,"speed",20f,"easeType",iTween.EaseType.linear));	
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	
}
