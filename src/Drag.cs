/*
 * Lets the player drag this sprite with the mouse: a press records the object-to-pointer gap, each
 * drag frame places the object at pointer plus gap on the z=0 plane, and a release returns it to
 * the position saved in Start, with each phase raising its event. For "hummer", the GameManager
 * flags hummer1Draggable and hummer2Draggable pick which target zone counts; entering that zone
 * removes this component and its collider and hands over to scene2. Pressing "btn1" resumes the a1
 * and a3 tweens and releasing pauses them.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{

	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	
	private Vector3 screenPoint;
	/// <summary>
	/// World-space gap from pointer to object at press time, so the object keeps its grip point
	/// instead of centring on the pointer; e.g. object at (1, 2) and pointer at (0.5, 2.5) give
	/// (0.5, -0.5).
	/// </summary>
	private Vector3 offset;
	/// <summary>
	/// Home position read in Start; OnMouseUp moves the object back here on every release.
	/// </summary>
	public Vector3 pos;
	public int sortOrder;
	
	void Start ()
	{
		pos = gameObject.transform.position;
		sortOrder = gameObject.GetComponent<tk2dSprite> ().SortingOrder;
	}
	
	void OnMouseDown ()
	{
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		if (ActionDownEvent != null)
		{
			ActionDownEvent.Invoke ();
		}
		// hummer1Draggable and hummer2Draggable mark which hummer step is active. The arrow is
		// moved to that step's target and drawn above the scene.
		if (gameObject.transform.name == "hummer" && GameManager.Instance.hummer1Draggable) {
			iTween.Pause (GameObject.Find ("hummer")); 
			downArrow (-2.05f, 1.65f);
			GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("hummer").GetComponent<tk2dSprite> ().SortingOrder = 105;
		}
		
		if (gameObject.transform.name == "hummer" && GameManager.Instance.hummer2Draggable) {
			iTween.Pause (GameObject.Find ("hummer")); 
			downArrow (-2.03f, 0.7f);
			GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("hummer").GetComponent<tk2dSprite> ().SortingOrder = 105;
		}
		if (gameObject.transform.name == "btn1") {
			iTween.Resume (GameObject.Find ("a1"));
			iTween.Resume (GameObject.Find ("a3"));
		}
	}
	
	void step54 ()
	{
		GameObject.Find ("scene4").GetComponent<scene4> ().step5 ();
	}
	
	void OnMouseDrag ()
	{
		Vector3 curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;
		// z is forced to 0 whatever depth the camera conversion returns.
		gameObject.transform.position = new Vector3 (curPosition.x, curPosition.y, 0);
		
		if (ActionMoveEvent != null)
		{
			ActionMoveEvent.Invoke ();
		}
		if (gameObject.transform.name == "btn1") {
			// Clamping to the same min and max pins x at -1.156, and y stays in [-2.6, -2.155]; a
			// pointer result of (0.3, -1.0) ends at (-1.156, -2.155). This overrides the move made
			// above.
			gameObject.transform.position = new Vector3 (Mathf.Clamp (curPosition.x, -1.156f, -1.156f),
                Mathf.Clamp (curPosition.y, -2.6f, -2.155f), 0);
		}
		
		// Tested on every drag frame, so while hummer1Draggable is set the step fires as soon as
		// the hummer is strictly inside x (-3.92, 0) and y (-0.77, 2.16), not on release.
		if (gameObject.transform.name == "hummer") {
			if (gameObject.transform.position.x > -3.92f) {
				if (gameObject.transform.position.y > -0.77f) {
					if (gameObject.transform.position.x < 0f) {
						if (gameObject.transform.position.y < 2.16f && GameManager.Instance.hummer1Draggable) {
							// Removing Drag and the collider ends dragging for good, so OnMouseUp
							// will not snap the hummer back. Clearing hummer1Draggable stops this
							// block from firing twice.
							Destroy (GameObject.Find ("hummer").GetComponent<Drag> ()); 
							Destroy (GameObject.Find ("hummer").GetComponent<BoxCollider> ());
							iTween.Stop (GameObject.Find ("hummer")); 
							print ("ranch2 in the drag");
							GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
							GameManager.Instance.hummer1Draggable = false;
							GameObject.Find ("scene2").GetComponent<scene2> ().Hummer1Step ();
						}
					}
				}
			}
		}
		
		// The second zone, x (-3.38, -0.54) and y (-1.44, 1), counts only while hummer2Draggable
		// is set.
		if (gameObject.transform.name == "hummer") {
			if (gameObject.transform.position.x > -3.38f) {
				if (gameObject.transform.position.y > -1.44f) {
					if (gameObject.transform.position.x < -0.54f) {
						if (gameObject.transform.position.y < 1f && GameManager.Instance.hummer2Draggable) {
							Destroy (GameObject.Find ("hummer").GetComponent<Drag> ()); 
							Destroy (GameObject.Find ("hummer").GetComponent<BoxCollider> ());
							iTween.Stop (GameObject.Find ("hummer")); 
							print ("ranch2 in the drag");
							GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
							GameManager.Instance.hummer2Draggable = false;
							GameObject.Find ("scene2").GetComponent<scene2> ().Hummer2Step ();
						}
					}
				}
			}
		}
	}
	
	void OnMouseUp ()
	{
		Cursor.visible = true;
		if (ActionUpEvent != null)
		{
			ActionUpEvent.Invoke ();
		}
		gameObject.transform.position = pos;
		// A flag that is still set means the hummer missed its zone, so its tween resumes and the
		// arrow is hidden again.
		if (gameObject.transform.name == "hummer" && GameManager.Instance.hummer1Draggable) {
			iTween.Resume (GameObject.Find ("hummer"));
			GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		}
		
		if (gameObject.transform.name == "hummer" && GameManager.Instance.hummer2Draggable) {
			iTween.Resume (GameObject.Find ("hummer"));
			GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		}
		
		if (gameObject.transform.name == "btn1") {
			iTween.Pause (GameObject.Find ("a1"));
			iTween.Pause (GameObject.Find ("a3"));
		}
	}
	
	/// <summary>
	/// Restarts the hint arrow at (pX, pY) with z 0: it is hidden, its tween stopped and any Down
	/// or Left effect removed before a fresh DownArrowEffect is added and the arrow shown.
	/// </summary>
	public void downArrow (float pX, float pY)
	{
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		iTween.Stop (GameObject.Find ("Arrow"));   
		if (GameObject.Find ("Arrow").GetComponent<DownArrowEffect> () != null) {
			Destroy (GameObject.Find ("Arrow").GetComponent<DownArrowEffect> ());
		}
		if (GameObject.Find ("Arrow").GetComponent<LeftArrowEffect> () != null) {
			Destroy (GameObject.Find ("Arrow").GetComponent<LeftArrowEffect> ());
		}

		GameObject.Find ("Arrow").transform.position = new Vector3 (pX, pY);
		GameObject.Find ("Arrow").AddComponent<DownArrowEffect> ();
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}
}
