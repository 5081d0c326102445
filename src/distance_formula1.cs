/*
 * Lets the player drag a sprite piece onto its target, the object with the piece's name plus "a",
 * and moves a scene5 sequence forward for each piece placed. Start records the piece's home
 * position and sorting order. A press shows the target as a faint guide and moves the shared
 * "Arrow" through downArrow, and each drag frame moves the piece and has place_sprites test for a
 * match. Release puts the piece back home. A match swaps the piece for the solid target, removes
 * this component and increments GameManager.Instance.scene5PiecesPlaced, whose new value picks the
 * scene5 step to run.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class distance_formula1 : MonoBehaviour
{
    /// <summary>
    /// These events fire at the end of the press, drag and release handlers, before the per-name
    /// branches, and each is checked for null first, so having no subscribers is fine.
    /// </summary>
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;

    /// <summary>
    /// Only its z is read, as the depth for ScreenToWorldPoint; OnMouseDown and OnMouseDrag both
    /// use it, so the grab offset is measured and reapplied at the same depth.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// Piece position minus the cursor's world point at press time; OnMouseDrag adds it back so the
    /// piece keeps the point where it was grabbed rather than jumping its centre to the cursor.
    /// </summary>
    private Vector3 offset;
    /// <summary>
    /// Home position and sorting order, captured in Start; OnMouseUp restores both after a drag
    /// that ends without a match.
    /// </summary>
    public Vector3 Pos;
    public int sort;

    /// <summary>
    /// Tests whether first_object lies strictly inside a square reaching 0.4 units either side of
    /// second_object on x and y; z is ignored. Example: with the target at (1.0, 2.0), a piece at
    /// (1.3, 1.7) passes all four tests, but a piece at (1.4, 2.0) fails because 1.4 &lt; 1.4 is
    /// false. GameObject.Find returns null for a missing name, so each name used here must exist in
    /// the scene.
    /// </summary>
    private void place_sprites(string first_object, string second_object)
    {
        if (GameObject.Find(first_object).transform.position.x > (GameObject.Find(second_object).transform.position.x - 0.4f))
        {
            if (GameObject.Find(first_object).transform.position.y > (GameObject.Find(second_object).transform.position.y - 0.4f))
            {
                if (GameObject.Find(first_object).transform.position.x < (GameObject.Find(second_object).transform.position.x + 0.4f))
                {
                    if (GameObject.Find(first_object).transform.position.y < (GameObject.Find(second_object).transform.position.y + 0.4f))
                    {
                        
                        // With this component gone, place_sprites no longer runs for the piece in
                        // later frames, so the counter rises once per piece. Later releases also
                        // no longer reach OnMouseUp, so the piece is not sent back to Pos and the
                        // target stays opaque.
                        Destroy(GameObject.Find(first_object).GetComponent<distance_formula1>());
                        // The piece becomes fully transparent and the target fully opaque, so on
                        // screen the target takes the piece's place.
                        GameObject.Find(first_object).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                        GameObject.Find(second_object).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                        gameObject.GetComponent<tk2dSprite>().SortingOrder = 0;
						GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

						// The counter is incremented before the checks, so its new value matches
						// at most one branch: 1 calls w2step, 2 calls w3step, and so on up to 11
						// calling w12step. A value above 11 matches no branch, and only the sprite
						// changes above happen. The counter lives on GameManager, so its value
						// before the first placement decides which step comes first.
						GameManager.Instance.scene5PiecesPlaced ++;
						
						if(GameManager.Instance.scene5PiecesPlaced == 1){

								// Each branch plays the AudioSource on "selection", logs, calls
								// the matching scene5 step and then hides the Arrow, so the Arrow
								// ends hidden whatever that step did to its colour.
								GameObject.Find("selection").GetComponent<AudioSource>().Play();
								print("step 3!!!!!!!!!!!!!!!!!!!!!!");
								GameObject.Find("scene5").GetComponent<scene5>().w2step();
								GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
						}
                        if (GameManager.Instance.scene5PiecesPlaced == 2)
                        {

							GameObject.Find("selection").GetComponent<AudioSource>().Play();
								print("step 3!!!!!!!!!!!!!!!!!!!!!!");
								GameObject.Find("scene5").GetComponent<scene5>().w3step();
								GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
						}
                        if (GameManager.Instance.scene5PiecesPlaced == 3)
                        {

							GameObject.Find("selection").GetComponent<AudioSource>().Play();
								print("step 3!!!!!!!!!!!!!!!!!!!!!!");
								GameObject.Find("scene5").GetComponent<scene5>().w4step();
								GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
						}
                        if (GameManager.Instance.scene5PiecesPlaced == 4)
                        {

							GameObject.Find("selection").GetComponent<AudioSource>().Play();
								print("step 3!!!!!!!!!!!!!!!!!!!!!!");
								GameObject.Find("scene5").GetComponent<scene5>().w5step();
								GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
						}
                        if (GameManager.Instance.scene5PiecesPlaced == 5)
                        {

							GameObject.Find("selection").GetComponent<AudioSource>().Play();
								print("step 3!!!!!!!!!!!!!!!!!!!!!!");
								GameObject.Find("scene5").GetComponent<scene5>().w6step();
								GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
						}
                        if (GameManager.Instance.scene5PiecesPlaced == 6)
                        {

							GameObject.Find("selection").GetComponent<AudioSource>().Play();
								print("step 3!!!!!!!!!!!!!!!!!!!!!!");
								GameObject.Find("scene5").GetComponent<scene5>().w7step();
								GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
						}
                        if (GameManager.Instance.scene5PiecesPlaced == 7)
                        {

							GameObject.Find("selection").GetComponent<AudioSource>().Play();
								print("step 3!!!!!!!!!!!!!!!!!!!!!!");
								GameObject.Find("scene5").GetComponent<scene5>().w8step();
								GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
						}
                        if (GameManager.Instance.scene5PiecesPlaced == 8)
                        {

                            GameObject.Find("selection").GetComponent<AudioSource>().Play();
                            print("step 3!!!!!!!!!!!!!!!!!!!!!!");
                            GameObject.Find("scene5").GetComponent<scene5>().w9step();
                            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                        }
                        if (GameManager.Instance.scene5PiecesPlaced == 9)
                        {

                            GameObject.Find("selection").GetComponent<AudioSource>().Play();
                            print("step 3!!!!!!!!!!!!!!!!!!!!!!");
                            GameObject.Find("scene5").GetComponent<scene5>().w10step();
                            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                        }
                        if (GameManager.Instance.scene5PiecesPlaced == 10)
                        {

                            GameObject.Find("selection").GetComponent<AudioSource>().Play();
                            print("step 3!!!!!!!!!!!!!!!!!!!!!!");
                            GameObject.Find("scene5").GetComponent<scene5>().w11step();
                            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                        }
                        if (GameManager.Instance.scene5PiecesPlaced == 11)
                        {
                            
                            GameObject.Find("selection").GetComponent<AudioSource>().Play();
                            // This branch matches the ones above except for its log text and its
                            // w12step call.
                            print("last 3!!!!!!!!!!!!!!!!!!!!!!");
							GameObject.Find("scene5").GetComponent<scene5>().w12step();
							GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
						}

                    }
                }
            }
        }
    }

    void Start()
    {
        // Captured once; every release without a match returns the piece to this position and
        // sorting order.
        Pos = gameObject.transform.position;
        sort = GetComponent<tk2dSprite>().SortingOrder;
    }

    void OnMouseDown()
    {
        // Example: a piece at (1, 1) with the cursor mapped to (1.2, 0.9) gives an offset of
        // (-0.2, 0.1); when the cursor later maps to (2, 2), OnMouseDrag places the piece at (1.8,
        // 2.1).
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // 2400 lifts the piece while it is held, but each branch below for w1 to w11 then sets it
        // to 100. For those names, 2400 only lasts until that branch runs.
        gameObject.GetComponent<tk2dSprite>().SortingOrder = 2400;
        // The target appears at 0.6 alpha as a drop guide; OnMouseUp sets it back to 0.
        GameObject.Find(gameObject.transform.name + "a").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.6f);
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }

        // Each name test matches at most one piece. The branch pauses that piece's iTween
        // animation for the drag and moves the Arrow, through downArrow, to fixed coordinates for
        // that piece.
        if (gameObject.transform.name == "w1")
        {
            GameObject.Find("w1").GetComponent<tk2dSprite>().SortingOrder = 100;
            iTween.Pause(GameObject.Find("w1"));
            downArrow(-1.52f, 1.52f);
        }


        if (gameObject.transform.name == "w2")
        {
            GameObject.Find("w2").GetComponent<tk2dSprite>().SortingOrder = 100;
            iTween.Pause(GameObject.Find("w2"));
            downArrow(-0.84f, 1.52f);
        }


        if (gameObject.transform.name == "w3")
        {
            GameObject.Find("w3").GetComponent<tk2dSprite>().SortingOrder = 100;
            iTween.Pause(GameObject.Find("w3"));
            downArrow(-0.06f, 1.52f);
        }


        if (gameObject.transform.name == "w4")
        {
            GameObject.Find("w4").GetComponent<tk2dSprite>().SortingOrder = 100;
            iTween.Pause(GameObject.Find("w4"));
            downArrow(0.7f, 1.52f);
        }


        if (gameObject.transform.name == "w5")
        {
            GameObject.Find("w5").GetComponent<tk2dSprite>().SortingOrder = 100;
            iTween.Pause(GameObject.Find("w5"));
            downArrow(-1.51f, 1.84f);
        }


        if (gameObject.transform.name == "w6")
        {
            GameObject.Find("w6").GetComponent<tk2dSprite>().SortingOrder = 100;
            iTween.Pause(GameObject.Find("w6"));
            downArrow(-2.06f, 0.91f);
        }


        if (gameObject.transform.name == "w7")
        {
            GameObject.Find("w7").GetComponent<tk2dSprite>().SortingOrder = 100;
            iTween.Pause(GameObject.Find("w7"));
            downArrow(1.16f, 0.91f);
        }


        if (gameObject.transform.name == "w8")
        {
            GameObject.Find("w8").GetComponent<tk2dSprite>().SortingOrder = 100;
            iTween.Pause(GameObject.Find("w8"));
            downArrow(-1.6f, -0.33f);
        }


        if (gameObject.transform.name == "w9")
        {
            GameObject.Find("w9").GetComponent<tk2dSprite>().SortingOrder = 100;
            iTween.Pause(GameObject.Find("w9"));
            downArrow(-0.81f, -0.33f);
        }


        if (gameObject.transform.name == "w10")
        {
            GameObject.Find("w10").GetComponent<tk2dSprite>().SortingOrder = 100;
            iTween.Pause(GameObject.Find("w10"));
            downArrow(0f, -0.33f);
        }


        if (gameObject.transform.name == "w11")
        {
            GameObject.Find("w11").GetComponent<tk2dSprite>().SortingOrder = 100;
            iTween.Pause(GameObject.Find("w11"));
            downArrow(0.6f, -0.33f);
        }
    }

    void OnMouseDrag()
    {
        // The depth and offset match OnMouseDown, and z is forced to 0, so the piece stays on the
        // z = 0 plane whatever depth the camera mapping gives.
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);
        // Runs on every drag frame, so a match is caught as soon as the piece enters the square,
        // with no need to release. ActionMoveEvent fires afterwards, so subscribers see any
        // placement made in this frame.
        place_sprites(gameObject.transform.name, gameObject.transform.name + "a");
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }

    }

    void OnMouseUp()
    {

        // Undoes the press: the cursor is shown, the guide hidden, and the sorting order and
        // position restored from Start. Then, per name, the Arrow is hidden and the paused iTween
        // resumed.
        Cursor.visible = true;
        GameObject.Find(gameObject.transform.name + "a").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        gameObject.GetComponent<tk2dSprite>().SortingOrder = sort;
        gameObject.transform.position = Pos;
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }

        if (gameObject.transform.name == "w1")
        {
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            iTween.Resume(GameObject.Find("w1"));
        }

        if (gameObject.transform.name == "w2")
        {
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            iTween.Resume(GameObject.Find("w2"));
        }

        if (gameObject.transform.name == "w3")
        {
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            iTween.Resume(GameObject.Find("w3"));
        }

        if (gameObject.transform.name == "w4")
        {
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            iTween.Resume(GameObject.Find("w4"));
        }

        if (gameObject.transform.name == "w5")
        {
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            iTween.Resume(GameObject.Find("w5"));
        }

        if (gameObject.transform.name == "w6")
        {
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            iTween.Resume(GameObject.Find("w6"));
        }

        if (gameObject.transform.name == "w7")
        {
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            iTween.Resume(GameObject.Find("w7"));
        }

        if (gameObject.transform.name == "w8")
        {
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            iTween.Resume(GameObject.Find("w8"));
        }

        if (gameObject.transform.name == "w9")
        {
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            iTween.Resume(GameObject.Find("w9"));
        }

        if (gameObject.transform.name == "w10")
        {
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            iTween.Resume(GameObject.Find("w10"));
        }

        if (gameObject.transform.name == "w11")
        {
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            iTween.Resume(GameObject.Find("w11"));
        }
    }

    public void inn()
    {
    }

    /// <summary>
    /// Resets the shared Arrow before moving it. It is hidden, its iTween tweens are stopped and
    /// any DownArrowEffect or LeftArrowEffect is removed. It is then placed at (pX, pY), given a
    /// new DownArrowEffect and shown.
    /// </summary>
    public void downArrow(float pX, float pY)
    {
        GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        iTween.Stop(GameObject.Find("Arrow"));


        if (GameObject.Find("Arrow").GetComponent<DownArrowEffect>() != null)
        {
            // Destroy takes effect at the end of the frame, so until then the old DownArrowEffect
            // exists next to the one added below.
            Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
        }
        if (GameObject.Find("Arrow").GetComponent<LeftArrowEffect>() != null)
        {
            Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());
        }

        // The two-argument Vector3 sets z to 0.
        GameObject.Find("Arrow").transform.position = new Vector3(pX, pY);
        GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
        GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);


    }

}
