/*
 * Drag-and-drop for a piece whose target is another object with the same name plus "a", such as
 * bumb1 and bumb1a. Pressing lifts the piece's sorting order, ghosts the target at 0.6 alpha and
 * moves the hint arrow; each drag frame place_sprites checks whether the piece is within 0.4 units
 * of the target on both axes. A hit removes this component, hides the piece, shows the target
 * fully and advances GameManager.bombsPlaced, which picks the scene3 step. Releasing before a hit
 * returns the piece to its saved position and order and hides the ghost and arrow.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class distance_formula : MonoBehaviour 
{

	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	private Vector3 screenPoint;
	private Vector3 offset;
	/// <summary>
	/// Start position and sorting order, restored by OnMouseUp.
	/// </summary>
	public Vector3 Pos;
	public int sort;
	
	void place_sprites(string first_object,string second_object)
	{
		// The hit test is an open square of half-width 0.4 around the target: with the target at
		// (1.0, 0.5), a piece at (1.3, 0.2) lies inside x (0.6, 1.4) and y (0.1, 0.9) and counts.
		if (GameObject.Find(first_object).transform.position.x>GameObject.Find(second_object).transform.position.x-0.4f)
		{
			if (GameObject.Find(first_object).transform.position.y>GameObject.Find(second_object).transform.position.y-0.4f)
			{
				if (GameObject.Find(first_object).transform.position.x < GameObject.Find(second_object).transform.position.x+0.4f)
				{
					if (GameObject.Find(first_object).transform.position.y < GameObject.Find(second_object).transform.position.y+0.4f)			
					{
					// Destroy takes effect after this frame, so the rest of this method still
					// runs, and the removed component gets no OnMouseUp, leaving the piece where
					// it was dropped.
					Destroy(GameObject.Find(first_object).GetComponent<distance_formula> ());
						GameObject.Find(first_object).GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
					
						GameObject.Find(second_object).GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
						// gameObject is the piece here, since the only caller passes this object's
						// own name as first_object.
						gameObject.GetComponent<tk2dSprite>().SortingOrder = 0;
						GameObject.Find("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
							// bombsPlaced counts placements across the shared state. Values 1, 2 and
							// 3 each trigger the next scene3 step in order, whichever piece was
							// placed.
							GameManager.Instance.bombsPlaced += 1;
						// Counts above 3 match no branch, so further placements trigger nothing.
						if (GameManager.Instance.bombsPlaced == 1) {                                   
							GameObject.Find("selection").GetComponent<AudioSource>().Play();
							GameObject.Find ("scene3").GetComponent<scene3> ().bumb1Step ();
							GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1,0);
						}
						if(GameManager.Instance.bombsPlaced == 2){
							GameObject.Find("selection").GetComponent<AudioSource>().Play();
							GameObject.Find ("scene3").GetComponent<scene3> ().bumb2Step ();
							GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1,0);
						}						 
						
						if (GameManager.Instance.bombsPlaced == 3) {
							GameObject.Find ("selection").GetComponent<AudioSource> ().Play ();
							  print("step 3!!!!!!!!!!!!!!!!!!!!!!");
							GameObject.Find ("scene3").GetComponent<scene3> ().barStep ();
							GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
							
						}
					
					}
				}
			}
			
		}
	}
	
	void Start ()
	{
		Pos = gameObject.transform.position;
		sort = GetComponent<tk2dSprite>().SortingOrder;
	}
	
	void OnMouseDown ()
	{
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x ,Input.mousePosition.y, screenPoint.z));
		
		// 2400 puts the held piece on top; the bumb branches below replace it with 100.
		gameObject.GetComponent<tk2dSprite>().SortingOrder = 2400;
		// Needs an object named this name plus "a"; GameObject.Find returns null otherwise and the
		// call throws.
		GameObject.Find (gameObject.transform.name+"a").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.6f);

		if (ActionDownEvent != null)
		{
			ActionDownEvent.Invoke ();
		}
		if (gameObject.transform.name == "bumb1"){
			GameObject.Find ("bumb1").GetComponent<tk2dSprite>().SortingOrder = 100; 
			downArrow(-1.45f,0.75f);
		}
		
		if(gameObject.transform.name == "bumb2"){
			GameObject.Find ("bumb2").GetComponent<tk2dSprite>().SortingOrder = 100;
			downArrow(0.06f,1.75f);
		}
		
		if(gameObject.transform.name == "bumb3"){
			GameObject.Find ("bumb3").GetComponent<tk2dSprite>().SortingOrder = 100;
			downArrow(1.23f,0.54f);
		}
	}
	
	void OnMouseDrag ()
	{
		Vector3 curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;
		gameObject.transform.position = new Vector3 (curPosition.x, curPosition.y,0);
		
		place_sprites(gameObject.transform.name,gameObject.transform.name+"a");

		if (ActionMoveEvent != null)
		{
			ActionMoveEvent.Invoke ();
		}
		
	
	}
	
	void OnMouseUp ()
	{
		Cursor.visible=  true;
		GameObject.Find (gameObject.transform.name+"a").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		// Undoes the 2400 or 100 set on press.
		gameObject.GetComponent<tk2dSprite>().SortingOrder = sort;
		gameObject.transform.position = Pos;
		if (ActionUpEvent != null)
		{
			ActionUpEvent.Invoke ();
		}
		
		if (gameObject.transform.name == "bumb1"){
			GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		}
		
		if(gameObject.transform.name == "bumb2"){
			GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		}
		
		if(gameObject.transform.name == "bumb3"){
			GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		}
	}
	
	public void inn () {
	}
	
	/// <summary>
	/// Same arrow reset as in Drag: hidden, tween stopped, Down and Left effects removed, moved to
	/// (pX, pY, 0), given a new DownArrowEffect and shown.
	/// </summary>
	public void downArrow(float pX, float pY){
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		iTween.Stop (GameObject.Find ("Arrow"));   
		if (GameObject.Find ("Arrow").GetComponent<DownArrowEffect>() != null) {
			Destroy (GameObject.Find ("Arrow").GetComponent<DownArrowEffect>());
		}
		if (GameObject.Find ("Arrow").GetComponent<LeftArrowEffect>() != null) {
			Destroy (GameObject.Find ("Arrow").GetComponent<LeftArrowEffect>());
		}
	
		GameObject.Find ("Arrow").transform.position = new Vector3 (pX, pY);
		GameObject.Find ("Arrow").AddComponent<DownArrowEffect>();
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}

}
