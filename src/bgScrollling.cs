/*
 * Scrolls the main texture of its renderer's shared material horizontally, wrapping the x offset
 * into [0, 1), and restores the saved offset when disabled; Start also sets the collision and
 * partical1 particle systems to sorting order 50 and plays them.
 */
using UnityEngine;

public class bgScrollling : MonoBehaviour {
	
	public float speed;
	private Vector2 savedOffset;
	
	void Start() {
		savedOffset = GetComponent<Renderer>().sharedMaterial.GetTextureOffset ("_MainTex");
		GameObject.Find("collision").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find("collision").GetComponent<ParticleSystem>().Play();
		GameObject.Find("partical1").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find("partical1").GetComponent<ParticleSystem>().Play();
	}
	void Update() {
		// With speed 0.25 at time 5 s, 1.25 wraps to 0.25.
		float x = Mathf.Repeat (Time.time * speed, 1);
		Debug.Log ("X1 :"+x);
		Vector2 offset = new Vector2 (x, 0); 
		GetComponent<Renderer>().sharedMaterial.SetTextureOffset ("_MainTex", offset);
	}
	
	void OnDisable() {
		GetComponent<Renderer>().sharedMaterial.SetTextureOffset ("_MainTex", savedOffset);
	}
}
