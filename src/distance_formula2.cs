/*
 * Lets the player drag a piece named w1 to w6 onto its target, the same name with "a" appended,
 * and steps a scene6 sequence forward per placement. Start records home position and sorting
 * order, a press shows the target at 0.6 alpha and moves the shared Arrow, each drag frame moves
 * the piece and tests for a match, and release restores it. A match swaps the piece for the opaque
 * target, removes this component and increments GameManager.Instance.scene6PiecesPlaced, whose new
 * value picks w2step to w6step or, at 6, nextStep.
 */
using UnityEngine;

/// <summary>
/// This does the same job as distance_formula1 for a six-piece scene. It drives scene6 and uses its
/// own counter, scene6PiecesPlaced.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class distance_formula2 : MonoBehaviour
{
    /// <summary>
    /// Fired near the end of each input handler, after null checks, so having no subscribers is
    /// fine.
    /// </summary>
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;

    /// <summary>
    /// Its z is the depth given to ScreenToWorldPoint on press and on drag alike, so the grab
    /// offset is measured and reapplied at one depth.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// Keeps the grab point under the cursor: the press stores position minus cursor point, and
    /// each drag frame adds it back.
    /// </summary>
    private Vector3 offset;
    /// <summary>
    /// Home position and sorting order taken in Start and restored by OnMouseUp.
    /// </summary>
    public Vector3 Pos;
    public int sort;

    private void place_sprites(string first_object, string second_object)
    {
        // A match needs all four strict tests, so the piece must lie within 0.4 on both axes.
        // Example: with the target at (0, 0), a piece at (-0.39, 0.39) matches, while one at (0.4,
        // 0) does not.
        if (GameObject.Find(first_object).transform.position.x > (GameObject.Find(second_object).transform.position.x - 0.4f))
        {
            if (GameObject.Find(first_object).transform.position.y > (GameObject.Find(second_object).transform.position.y - 0.4f))
            {
                if (GameObject.Find(first_object).transform.position.x < (GameObject.Find(second_object).transform.position.x + 0.4f))
                {
                    if (GameObject.Find(first_object).transform.position.y < (GameObject.Find(second_object).transform.position.y + 0.4f))
                    {

                        // Destroying this component ends all further handling for the piece, so
                        // scene6PiecesPlaced rises once per placed piece. Because the removal
                        // happens at the end of the frame, the release handler for this drag may
                        // still run.
                        Destroy(GameObject.Find(first_object).GetComponent<distance_formula2>());
                        // Hiding the piece and making the target opaque makes the target look like
                        // the placed piece.
                        GameObject.Find(first_object).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                        GameObject.Find(second_object).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                        gameObject.GetComponent<tk2dSprite>().SortingOrder = 0;
                        GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

						// Incremented before the tests, so exactly one branch can match the new
						// value: 1 to 5 call w2step to w6step, and 6 calls nextStep. Any value
						// above 6 runs no branch.
						GameManager.Instance.scene6PiecesPlaced ++;
						
						if(GameManager.Instance.scene6PiecesPlaced == 1){

								// Each branch plays the "selection" sound, calls the scene6 method
								// and hides the Arrow after that call.
								GameObject.Find("selection").GetComponent<AudioSource>().Play();
								print("step 3!!!!!!!!!!!!!!!!!!!!!!");
								GameObject.Find("scene6").GetComponent<scene6>().w2step();
								GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
						}
                        if (GameManager.Instance.scene6PiecesPlaced == 2)
                        {

							GameObject.Find("selection").GetComponent<AudioSource>().Play();
								print("step 3!!!!!!!!!!!!!!!!!!!!!!");
								GameObject.Find("scene6").GetComponent<scene6>().w3step();
								GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
						}
                        if (GameManager.Instance.scene6PiecesPlaced == 3)
                        {

							GameObject.Find("selection").GetComponent<AudioSource>().Play();
								print("step 3!!!!!!!!!!!!!!!!!!!!!!");
								GameObject.Find("scene6").GetComponent<scene6>().w4step();
								GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
						}
                        if (GameManager.Instance.scene6PiecesPlaced == 4)
                        {

							GameObject.Find("selection").GetComponent<AudioSource>().Play();
								print("step 3!!!!!!!!!!!!!!!!!!!!!!");
								GameObject.Find("scene6").GetComponent<scene6>().w5step();
								GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
						}
                        if (GameManager.Instance.scene6PiecesPlaced == 5)
                        {

							GameObject.Find("selection").GetComponent<AudioSource>().Play();
								print("step 3!!!!!!!!!!!!!!!!!!!!!!");
								GameObject.Find("scene6").GetComponent<scene6>().w6step();
								GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
						}
                        if (GameManager.Instance.scene6PiecesPlaced == 6)
                        {

							GameObject.Find("selection").GetComponent<AudioSource>().Play();
								print("step 3!!!!!!!!!!!!!!!!!!!!!!");
								GameObject.Find("scene6").GetComponent<scene6>().nextStep();
								GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
						}

                    }
                }
            }
        }
    }

    void Start()
    {
        // Taken once, before any drag, so OnMouseUp always returns the piece to where it started.
        Pos = gameObject.transform.position;
        sort = GetComponent<tk2dSprite>().SortingOrder;
    }

    void OnMouseDown()
    {
        // Example: with the piece at (0, 0) and the cursor at (0.3, -0.1), the offset is (-0.3,
        // 0.1), so a cursor at (1, 1) puts the piece at (0.7, 1.1).
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // For the names w1 to w6, the branches below replace 2400 with 100.
        gameObject.GetComponent<tk2dSprite>().SortingOrder = 2400;
        GameObject.Find(gameObject.transform.name + "a").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.6f);
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }

        // Each piece's branch pauses its iTween animation and moves the Arrow to that piece's own
        // coordinates.
        if (gameObject.transform.name == "w1")
        {
            GameObject.Find("w1").GetComponent<tk2dSprite>().SortingOrder = 100;
            iTween.Pause(GameObject.Find("w1"));
            downArrow(-1.72f, 1.43f);
        }


        if (gameObject.transform.name == "w2")
        {
            GameObject.Find("w2").GetComponent<tk2dSprite>().SortingOrder = 100;
            iTween.Pause(GameObject.Find("w2"));
            downArrow(-0.27f, 1.52f);
        }


        if (gameObject.transform.name == "w3")
        {
            GameObject.Find("w3").GetComponent<tk2dSprite>().SortingOrder = 100;
            iTween.Pause(GameObject.Find("w3"));
            downArrow(1.1f, 1.52f);
        }


        if (gameObject.transform.name == "w4")
        {
            GameObject.Find("w4").GetComponent<tk2dSprite>().SortingOrder = 100;
            iTween.Pause(GameObject.Find("w4"));
            downArrow(1.14f, 0.52f);
        }


        if (gameObject.transform.name == "w5")
        {
            GameObject.Find("w5").GetComponent<tk2dSprite>().SortingOrder = 100;
            iTween.Pause(GameObject.Find("w5"));
            downArrow(-1.7f, 0.51f);
        }


        if (gameObject.transform.name == "w6")
        {
            GameObject.Find("w6").GetComponent<tk2dSprite>().SortingOrder = 100;
            iTween.Pause(GameObject.Find("w6"));
            downArrow(-0.28f, 0.4f);
        }

    }

    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        // z is fixed at 0, and the match test runs before ActionMoveEvent, so subscribers see the
        // result of this frame's check.
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);
        place_sprites(gameObject.transform.name, gameObject.transform.name + "a");
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }

    }

    void OnMouseUp()
    {

        Cursor.visible = true;
        // Reverses the press: the guide is hidden, then the piece returns to its Start order and
        // position. The name branches then hide the Arrow and resume the paused tween.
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
    }

    public void inn()
    {
    }

    public void downArrow(float pX, float pY)
    {
        // Hide, stop, remove effects, move, then add a new DownArrowEffect and show it. Destroy
        // finishes at the end of the frame, so briefly two DownArrowEffect components can exist.
        GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        iTween.Stop(GameObject.Find("Arrow"));


        if (GameObject.Find("Arrow").GetComponent<DownArrowEffect>() != null)
        {
            Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
        }
        if (GameObject.Find("Arrow").GetComponent<LeftArrowEffect>() != null)
        {
            Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());
        }

        GameObject.Find("Arrow").transform.position = new Vector3(pX, pY);
        GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
        GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);


    }

}
