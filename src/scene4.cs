/*
 * Plays the scene as a chain of iTween tweens. c1 cuts t2 and then t1, each with animation and
 * sound, and both trunks are moved aside. The truck then drives to x 4 and its ty1 and ty2 wheels
 * stop. The player drives the tractor forward in steps with down1 and up1, which resume and pause
 * the same tweens. On arrival, tractorArrived turns on the GameManager lever flags that Update
 * polls each frame against btn1's height. When a3's rotation to z -32 completes, step5 loads
 * objects 1 to 27 onto the truck and clears the flags, then driveAway leads to nextScene.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Drives scene4 as a chain of iTween callbacks: each "oncomplete" names the next method,
/// sent to this object by "oncompleteTarget". Renaming any method breaks the chain silently,
/// because the callback is looked up by its string name.
/// </summary>
public class scene4 : MonoBehaviour {

    // Use this for initialization
    void Start () {
        // Walks c1 into place and then starts the first cut at t2. Order of the chain:
        // animationPlay, cutT2, t2Move, charMove, animationPlay2, cutT1, t1Move, charMove2,
        // truckMove, rotatStop.
        iTween.MoveTo(GameObject.Find("c1"), iTween.Hash("x", -4f, "y", -0.8f,  "time", 0.5f,"easetype", iTween.EaseType.linear, "isLocal", true, "oncomplete", "animationPlay", "oncompleteTarget", this.gameObject));
       
      }
    void animationPlay() {

        // Resets t2 to upright; this rotation's only job is to reach cutT2 on completion.
        iTween.RotateTo(GameObject.Find("t2"), iTween.Hash("z", -0f, "time", 0.1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "cutT2", "oncompleteTarget", this.gameObject));
    }
    /// <summary>
    /// Plays c1's sprite animation and the machine and treefall sounds while the coroutine waits,
    /// then starts t2's fall. t2Move runs when the fall completes.
    /// </summary>
    IEnumerator cutT2()
    {
        GameObject.Find("c1").GetComponent<tk2dSpriteAnimator>().Play();
        GameObject.Find("machine").GetComponent<AudioSource>().Play();
        GameObject.Find("treefall").GetComponent<AudioSource>().Play();

        // The 2.8 s wait sets how long the cut lasts. Animation and sounds are stopped in the same
        // frame the 1.5 s fall tween is started, so the fall runs after the cutting sounds have
        // ended.
        yield return new WaitForSeconds(2.8f);
       iTween.RotateTo(GameObject.Find("t2"), iTween.Hash("z", -82f, "time", 1.5f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "t2Move", "oncompleteTarget", this.gameObject));
        GameObject.Find("c1").GetComponent<tk2dSpriteAnimator>().Stop();
        GameObject.Find("machine").GetComponent<AudioSource>().Stop();
        GameObject.Find("treefall").GetComponent<AudioSource>().Stop();
    }
    /// <summary>
    /// Moves the fallen t2 to local (7.11, -1.63) in 0.1 s, then charMove walks c1 on toward t1.
    /// </summary>
    void t2Move() {
        iTween.MoveTo(GameObject.Find("t2"), iTween.Hash("x", 7.11f, "y", -1.63f, "time", 0.1f, "easetype", iTween.EaseType.linear, "isLocal", true, "oncomplete", "charMove", "oncompleteTarget", this.gameObject));
    }
    // Update is called once per frame
    void Update () {

        // Runs every frame. While btn1 is raised past 0.1 and leverUpEnabled is set, these RotateTo
        // calls are reissued each frame. Only step5 clears leverUpEnabled, and that stops them.
        if (GameObject.Find("btn1").transform.localPosition.y >= 0.1f&&GameManager.Instance.leverUpEnabled){
            // Speed is degrees per second, so the duration depends on the current angle. From z 0,
            // a3 needs about 32 / 9 ≈ 3.6 s to reach -32, while a1 moves at 20 toward 80. Only
            // a3's completion calls step5, so a1 need not have finished.
            iTween.RotateTo(GameObject.Find("a1"), iTween.Hash("z", 80f, "speed", 20f, "easetype", iTween.EaseType.linear));
            iTween.RotateTo(GameObject.Find("a3"), iTween.Hash("z", -32f, "speed", 9f, "easetype", iTween.EaseType.linear, "oncomplete", "step5", "oncompleteTarget", this.gameObject));
            if (GameObject.Find("a3").transform.localRotation.z >= -90f)
            {
                GameObject.Find("gas").GetComponent<tk2dSprite>().enabled = false;

            } }

    // A btn1 height between -0.1 and 0.1 matches neither branch, so the arms just finish whatever
    // tween was last issued. At -0.1 or below, both arms head back to z 0 as long as
    // leverDownEnabled is set.
    if (GameObject.Find("btn1").transform.localPosition.y <= -0.1f && GameManager.Instance.leverDownEnabled )
        {
            iTween.RotateTo(GameObject.Find("a1"), iTween.Hash("z", 0f, "speed", 20f, "easetype", iTween.EaseType.linear));
            iTween.RotateTo(GameObject.Find("a3"), iTween.Hash("z", 0f, "speed", 9f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompleteTarget", this.gameObject));
        }


    }
    /// <summary>
    /// Gathers the scene objects onto the truck before it leaves, then shuts the lever off and
    /// starts the departure.
    /// </summary>
    public void step5()
    {
        // Each object named "1" through "27" is made a child of truck and placed at the same local
        // point (-1.72, 0.31). They then ride along when driveAway moves the truck.
        GameObject.Find("1").transform.parent = GameObject.Find("truck").transform;
        GameObject.Find("1").transform.localPosition = new Vector2(-1.72f, 0.31f); 
        GameObject.Find("2").transform.parent = GameObject.Find("truck").transform;
        GameObject.Find("2").transform.localPosition = new Vector2(-1.72f, 0.31f);
        GameObject.Find("3").transform.parent = GameObject.Find("truck").transform;
        GameObject.Find("3").transform.localPosition = new Vector2(-1.72f, 0.31f);
        GameObject.Find("4").transform.parent = GameObject.Find("truck").transform;
        GameObject.Find("4").transform.localPosition = new Vector2(-1.72f, 0.31f);
        GameObject.Find("5").transform.parent = GameObject.Find("truck").transform;
        GameObject.Find("5").transform.localPosition = new Vector2(-1.72f, 0.31f);
        GameObject.Find("6").transform.parent = GameObject.Find("truck").transform;
        GameObject.Find("6").transform.localPosition = new Vector2(-1.72f, 0.31f);
        GameObject.Find("7").transform.parent = GameObject.Find("truck").transform;
        GameObject.Find("7").transform.localPosition = new Vector2(-1.72f, 0.31f);
        GameObject.Find("8").transform.parent = GameObject.Find("truck").transform;
        GameObject.Find("8").transform.localPosition = new Vector2(-1.72f, 0.31f);
        GameObject.Find("9").transform.parent = GameObject.Find("truck").transform;
        GameObject.Find("9").transform.localPosition = new Vector2(-1.72f, 0.31f);
        GameObject.Find("10").transform.parent = GameObject.Find("truck").transform;
        GameObject.Find("10").transform.localPosition = new Vector2(-1.72f, 0.31f);
        GameObject.Find("11").transform.parent = GameObject.Find("truck").transform;
        GameObject.Find("11").transform.localPosition = new Vector2(-1.72f, 0.31f);
        GameObject.Find("12").transform.parent = GameObject.Find("truck").transform;
        GameObject.Find("12").transform.localPosition = new Vector2(-1.72f, 0.31f);
        GameObject.Find("13").transform.parent = GameObject.Find("truck").transform;
        GameObject.Find("13").transform.localPosition = new Vector2(-1.72f, 0.31f);
        GameObject.Find("14").transform.parent = GameObject.Find("truck").transform;
        GameObject.Find("14").transform.localPosition = new Vector2(-1.72f, 0.31f);
        GameObject.Find("15").transform.parent = GameObject.Find("truck").transform;
        GameObject.Find("15").transform.localPosition = new Vector2(-1.72f, 0.31f);
        GameObject.Find("16").transform.parent = GameObject.Find("truck").transform;
        GameObject.Find("16").transform.localPosition = new Vector2(-1.72f, 0.31f);
        GameObject.Find("17").transform.parent = GameObject.Find("truck").transform;
        GameObject.Find("17").transform.localPosition = new Vector2(-1.72f, 0.31f);
        GameObject.Find("18").transform.parent = GameObject.Find("truck").transform;
        GameObject.Find("18").transform.localPosition = new Vector2(-1.72f, 0.31f);
        GameObject.Find("19").transform.parent = GameObject.Find("truck").transform;
        GameObject.Find("19").transform.localPosition = new Vector2(-1.72f, 0.31f);
        GameObject.Find("20").transform.parent = GameObject.Find("truck").transform;
        GameObject.Find("20").transform.localPosition = new Vector2(-1.72f, 0.31f);
        GameObject.Find("21").transform.parent = GameObject.Find("truck").transform;
        GameObject.Find("21").transform.localPosition = new Vector2(-1.72f, 0.31f);
        GameObject.Find("22").transform.parent = GameObject.Find("truck").transform;
        GameObject.Find("22").transform.localPosition = new Vector2(-1.72f, 0.31f);
        GameObject.Find("23").transform.parent = GameObject.Find("truck").transform;
        GameObject.Find("23").transform.localPosition = new Vector2(-1.72f, 0.31f);
        GameObject.Find("24").transform.parent = GameObject.Find("truck").transform;
        GameObject.Find("24").transform.localPosition = new Vector2(-1.72f, 0.31f);
        GameObject.Find("25").transform.parent = GameObject.Find("truck").transform;
        GameObject.Find("25").transform.localPosition = new Vector2(-1.72f, 0.31f);
        GameObject.Find("26").transform.parent = GameObject.Find("truck").transform;
        GameObject.Find("26").transform.localPosition = new Vector2(-1.72f, 0.31f);
        GameObject.Find("27").transform.parent = GameObject.Find("truck").transform;
        GameObject.Find("27").transform.localPosition = new Vector2(-1.72f, 0.31f);
        GameObject.Find("gas").GetComponent<tk2dSprite>().enabled = false;
        GameObject.Find("btn1").GetComponent<tk2dSprite>().enabled = false;
        // With both flags cleared, neither branch of Update runs again. Later btn1 movement can no
        // longer restart a1 or a3 or trigger step5 a second time.
        GameManager.Instance.leverUpEnabled = false;
        GameManager.Instance.leverDownEnabled = false;
        // A 0.01 s rotation used only as a short delay that then calls driveAway.
        iTween.RotateTo(GameObject.Find("t1"), iTween.Hash("z", 0f, "time", 0.01f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "driveAway", "oncompleteTarget", this.gameObject));
    }
    /// <summary>
    /// Resumes the paused ty3 and ty4 tweens and sends the tractor to x 8 at speed 2. It spins all
    /// four wheels while the truck moves to local x 8 in 0.4 s, and the truck's completion calls
    /// nextScene.
    /// </summary>
    void driveAway() {
        iTween.Resume(GameObject.Find("ty3"));
        iTween.Resume(GameObject.Find("ty4"));
        iTween.MoveTo(GameObject.Find("tractor"), iTween.Hash("x", 8f, "y", -0.6f, "speed", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompleteTarget", this.gameObject));
        // A target of -1080 is three full turns, and LoopType.loop repeats it until paused, so the
        // wheels keep spinning. ty1 and ty2 turn at 400, twice the 200 of ty3 and ty4.
        iTween.RotateTo(GameObject.Find("ty1"), iTween.Hash("z", -1080f, "speed", 400f, "easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.loop));
        iTween.RotateTo(GameObject.Find("ty2"), iTween.Hash("z", -1080f, "speed", 400f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
        iTween.RotateTo(GameObject.Find("ty3"), iTween.Hash("z", -1080f, "speed", 200f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
        iTween.RotateTo(GameObject.Find("ty4"), iTween.Hash("z", -1080f, "speed", 200f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
        iTween.MoveTo(GameObject.Find("truck"), iTween.Hash("x", 8f, "y", -0.75f, "time", 0.4f, "easetype", iTween.EaseType.linear, "isLocal", true, "oncomplete", "nextScene", "oncompleteTarget", this.gameObject));
    }
   
    /// <summary>
    /// Walks c1 to local x 2.8 over 1.2 s. animationPlay2 then repeats the cut sequence on t1.
    /// </summary>
    void charMove() {
        iTween.MoveTo(GameObject.Find("c1"), iTween.Hash("x", 2.8f, "y", -0.8f,  "time", 1.2f,"easetype", iTween.EaseType.linear, "isLocal", true, "oncomplete", "animationPlay2", "oncompleteTarget", this.gameObject));
    }
    void animationPlay2()
    {

        // Works like animationPlay: a 0.1 s reset of t1 whose only purpose is to call cutT1 when
        // it finishes.
        iTween.RotateTo(GameObject.Find("t1"), iTween.Hash("z", -0f, "time", 0.1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "cutT1", "oncompleteTarget", this.gameObject));
    }
    /// <summary>
    /// Same cut as cutT2, applied to t1; when its fall completes it calls t1Move.
    /// </summary>
    IEnumerator cutT1()
    {
        GameObject.Find("c1").GetComponent<tk2dSpriteAnimator>().Play();
        GameObject.Find("machine").GetComponent<AudioSource>().Play();
        GameObject.Find("treefall").GetComponent<AudioSource>().Play();

        yield return new WaitForSeconds(2.8f);
       iTween.RotateTo(GameObject.Find("t1"), iTween.Hash("z", -82f, "time", 1.5f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "t1Move", "oncompleteTarget", this.gameObject));
        GameObject.Find("c1").GetComponent<tk2dSpriteAnimator>().Stop();
        GameObject.Find("machine").GetComponent<AudioSource>().Stop();
        GameObject.Find("treefall").GetComponent<AudioSource>().Stop();
    }

    void t1Move()
    {
        // Puts t1 at local x 8.11, one unit to the right of where t2Move placed t2.
        iTween.MoveTo(GameObject.Find("t1"), iTween.Hash("x", 8.11f, "y", -1.63f, "time", 0.1f, "easetype", iTween.EaseType.linear, "isLocal", true, "oncomplete", "charMove2", "oncompleteTarget", this.gameObject));
    }
    void charMove2()
    {
        // Sets c1 at local (7.11, -1.63) in 0.1 s, the same point t2 was moved to, then starts
        // truckMove.
        iTween.MoveTo(GameObject.Find("c1"), iTween.Hash("x", 7.11f, "y", -1.63f, "time", 0.1f, "easetype", iTween.EaseType.linear, "isLocal", true, "oncomplete", "truckMove", "oncompleteTarget", this.gameObject));
    }
    void truckMove()
    {
        // The truck rolls to local x 4 over a fixed 7 s while ty1 and ty2 spin. rotatStop runs on
        // arrival.
        iTween.MoveTo(GameObject.Find("truck"), iTween.Hash("x", 4f, "y", -0.75f, "time", 7f, "easetype", iTween.EaseType.linear, "isLocal", true, "oncomplete", "rotatStop", "oncompleteTarget", this.gameObject));
        iTween.RotateTo(GameObject.Find("ty1"), iTween.Hash("z", -1080f, "speed", 400f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
        iTween.RotateTo(GameObject.Find("ty2"), iTween.Hash("z", -1080f, "speed", 400f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
    }
    /// <summary>
    /// Pauses rather than stops the wheel tweens, so the looping tweens stay on ty1 and ty2. It
    /// then moves gas to local (3.5, -2.25) and makes Arrow opaque with alpha 1.
    /// </summary>
    void rotatStop() {
        iTween.Pause(GameObject.Find("ty1"));
        iTween.Pause(GameObject.Find("ty2"));
        iTween.MoveTo(GameObject.Find("gas"), iTween.Hash("x", 3.5f, "y", -2.25f, "time", 0.1f, "easetype", iTween.EaseType.linear, "isLocal", true, "oncomplete", "", "oncompleteTarget", this.gameObject));
        GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
    }

    /// <summary>
    /// Called when btn2's move in tractorArrived completes. Each call adds one more Drag component
    /// to btn1.
    /// </summary>
    void drag1() {

        GameObject.Find("btn1").AddComponent<Drag>();

    }
    void btn1() {
      
    }
    
    /// <summary>
    /// Resumes whatever was paused by up1, then restarts the tractor toward x -0.73. Its arrival
    /// calls tractorArrived.
    /// </summary>
    void down1()
    {
        iTween.Resume(GameObject.Find("tractor"));
        iTween.Resume(GameObject.Find("ty3"));
        iTween.Resume(GameObject.Find("ty4"));
        iTween.Resume(GameObject.Find("a1"));
        iTween.Resume(GameObject.Find("a3"));

        // The ts sound plays only while the tractor is driving; both up1 and tractorArrived stop
        // it.
        GameObject.Find("ts").GetComponent<AudioSource>().Play();
        // The move is given a speed, not a time, so after each up1 pause it continues toward x
        // -0.73 from wherever the tractor stopped.
        iTween.MoveTo(GameObject.Find("tractor"), iTween.Hash("x", -0.73f, "y", -0.6f, "speed", 1.5f, "easetype", iTween.EaseType.linear, "oncomplete", "tractorArrived", "oncompleteTarget", this.gameObject));
        iTween.RotateTo(GameObject.Find("ty3"), iTween.Hash("z", -1080f, "speed", 200f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
        iTween.RotateTo(GameObject.Find("ty4"), iTween.Hash("z", -1080f, "speed", 200f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
    }
    /// <summary>
    /// Stops ts and pauses the tractor, ty3, ty4, a1 and a3, the same five objects that down1
    /// resumes.
    /// </summary>
    void up1()
    {
        print("hello");
        GameObject.Find("ts").GetComponent<AudioSource>().Stop();
        iTween.Pause(GameObject.Find("tractor"));
        iTween.Pause(GameObject.Find("ty3"));
        iTween.Pause(GameObject.Find("ty4"));
        iTween.Pause(GameObject.Find("a1"));
        iTween.Pause(GameObject.Find("a3"));
    }
    /// <summary>
    /// Runs when the tractor arrives. It sets leverUpEnabled and leverDownEnabled, which enable
    /// the btn1 lever checks in Update, then moves the gas sprite away and hides Arrow with
    /// alpha 0.
    /// </summary>
    void tractorArrived()
    {

       
        // Also stops ts and pauses the tractor with its ty3 and ty4 wheels; driveAway later
        // resumes the wheels.
        GameObject.Find("ts").GetComponent<AudioSource>().Stop();
        iTween.Pause(GameObject.Find("tractor"));
        iTween.Pause(GameObject.Find("ty3"));
        iTween.Pause(GameObject.Find("ty4"));

        // btn2 moves into place, and its completion calls drag1, which attaches Drag to btn1.
        iTween.MoveTo(GameObject.Find("btn2"), iTween.Hash("x", -1.156f, "y", -2.33f, "time", 0.1f, "easetype", iTween.EaseType.linear, "isLocal", true, "oncomplete", "drag1", "oncompleteTarget", this.gameObject));
        GameManager.Instance.leverUpEnabled = true;
        GameManager.Instance.leverDownEnabled = true;
        iTween.MoveTo(GameObject.Find("gas"), iTween.Hash("x", 1.25f, "y", -4f, "time", 0.1f, "easetype", iTween.EaseType.linear, "isLocal", true, "oncomplete", "", "oncompleteTarget", this.gameObject));
        GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

    }
    /// <summary>
    /// Runs when the truck finishes its move in driveAway. It moves btn2 to local (1.25, -4),
    /// shrinks btn1 to scale 0 in 0.01 s, bounces "next" in over 1 s and starts celebrate.
    /// </summary>
    void nextScene() {
        iTween.MoveTo(GameObject.Find("btn2"), iTween.Hash("x", 1.25f, "y", -4f, "time", 0.1f, "easetype", iTween.EaseType.linear, "isLocal", true, "oncomplete", "", "oncompleteTarget", this.gameObject));
        iTween.ScaleTo(GameObject.Find("btn1"), iTween.Hash("x", 0f, "y", 0f, "time", 0.01f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.51f, "y", -2.1f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompleteTarget", this.gameObject));
        StartCoroutine(celebrate());
    }
    /// <summary>
    /// Plays psound and the star particles for 1.5 s, then stops both.
    /// </summary>
    IEnumerator celebrate()
    {
        GameObject.Find("psound").GetComponent<AudioSource>().Play();
        GameObject.Find("star").GetComponent<ParticleSystem>().Play();

        yield return new WaitForSeconds(1.5f);
        GameObject.Find("psound").GetComponent<AudioSource>().Stop();
        GameObject.Find("star").GetComponent<ParticleSystem>().Stop();
    }

    /// <summary>
    /// Plays click and waits 0.3 s before Application.LoadLevel replaces the scene with scene5, so
    /// the click can be heard first.
    /// </summary>
    IEnumerator btn_next()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();

        yield return new WaitForSeconds(0.3f);
        Application.LoadLevel("scene5");


    }
  
    /// <summary>
    /// Moves Arrow to world (pX, pY) with a fresh DownArrowEffect. The arrow is hidden and its
    /// tweens stopped while any old effect components are removed, then it is shown again at alpha
    /// 1.
    /// </summary>
    public void downArrow(float pX, float pY)
    {
       

        GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        iTween.Stop(GameObject.Find("Arrow"));
        if (GameObject.Find("Arrow").GetComponent<DownArrowEffect>() != null)
        {
            // Destroy takes effect at the end of the frame, so for the rest of this frame the old
            // component still sits beside the newly added one.
            Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
        }
        if (GameObject.Find("Arrow").GetComponent<LeftArrowEffect>() != null)
        {
            Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());
        }
        GameObject.Find("Arrow").transform.position = new Vector3(pX, pY);
        GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
        GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
    }
}
