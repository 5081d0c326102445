/*
 * Brings items w1 to w11 one at a time to local (-1.08, -2.22). Start begins with w1, and each
 * public wNstep method begins the next item. Every move bounces in over 1 s while a ping-pong
 * scale pulse runs, and its completion adds distance_formula1 to that item. w12step ends the
 * sequence by bringing in "next", calling TeltaLia.ShowUnityAd and celebrating, and btn_next loads
 * scene6.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// The first building scene: items w1 to w11 are each brought to the same spot (-1.08, -2.22),
/// one at a time. Each item gets a distance_formula1 component once it lands.
/// </summary>
public class scene5 : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // The move uses local coordinates, so the landing point is relative to w1's parent. w1Drag
        // is looked up by name when the 1 s bounce ends.
        iTween.MoveTo(GameObject.Find("w1"), iTween.Hash("x", -1.08f, "y", -2.22f,  "time", 1f,"easetype", iTween.EaseType.easeOutBounce, "isLocal", true, "oncomplete", "w1Drag", "oncompleteTarget", this.gameObject));
        // With pingPong, the scale swings between w1's starting scale and 1.058 every 0.2 s each
        // way. Nothing in this class stops it, so the pulse goes on after the item lands.
        iTween.ScaleTo(GameObject.Find("w1"), iTween.Hash("x", 1.058f, "y", 1.058f, "time", 0.2f, "easetype", iTween.EaseType.spring, "looptype", iTween.LoopType.pingPong));
    }

    /// <summary>
    /// distance_formula1 is added only after the landing move completes, not at Start.
    /// </summary>
    void w1Drag() {
       
        GameObject.Find("w1").AddComponent<distance_formula1>();

    }
    // Update is called once per frame
    void Update () {
	
	}
    /// <summary>
    /// Repeats Start's pattern for w2. Each wNstep and wNDrag pair differs only in the object name
    /// and callback string, and that string must match a method here because iTween finds the
    /// callback by name.
    /// </summary>
    public void w2step()
    {

        iTween.MoveTo(GameObject.Find("w2"), iTween.Hash("x", -1.08f, "y", -2.22f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "isLocal", true, "oncomplete", "w2Drag", "oncompleteTarget", this.gameObject));
        iTween.ScaleTo(GameObject.Find("w2"), iTween.Hash("x", 1.058f, "y", 1.058f, "time", 0.2f, "easetype", iTween.EaseType.spring, "looptype", iTween.LoopType.pingPong));
    }

    void w2Drag()
    {

        GameObject.Find("w2").AddComponent<distance_formula1>();

    }

    public void w3step()
    {

        iTween.MoveTo(GameObject.Find("w3"), iTween.Hash("x", -1.08f, "y", -2.22f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "isLocal", true, "oncomplete", "w3Drag", "oncompleteTarget", this.gameObject));
        iTween.ScaleTo(GameObject.Find("w3"), iTween.Hash("x", 1.058f, "y", 1.058f, "time", 0.2f, "easetype", iTween.EaseType.spring, "looptype", iTween.LoopType.pingPong));
    }

    void w3Drag()
    {

        GameObject.Find("w3").AddComponent<distance_formula1>();

    }

    public void w4step()
    {

        iTween.MoveTo(GameObject.Find("w4"), iTween.Hash("x", -1.08f, "y", -2.22f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "isLocal", true, "oncomplete", "w4Drag", "oncompleteTarget", this.gameObject));
        iTween.ScaleTo(GameObject.Find("w4"), iTween.Hash("x", 1.058f, "y", 1.058f, "time", 0.2f, "easetype", iTween.EaseType.spring, "looptype", iTween.LoopType.pingPong));
    }

    void w4Drag()
    {

        GameObject.Find("w4").AddComponent<distance_formula1>();

    }

    public void w5step()
    {

        iTween.MoveTo(GameObject.Find("w5"), iTween.Hash("x", -1.08f, "y", -2.22f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "isLocal", true, "oncomplete", "w5Drag", "oncompleteTarget", this.gameObject));
        iTween.ScaleTo(GameObject.Find("w5"), iTween.Hash("x", 1.058f, "y", 1.058f, "time", 0.2f, "easetype", iTween.EaseType.spring, "looptype", iTween.LoopType.pingPong));
    }

    void w5Drag()
    {

        GameObject.Find("w5").AddComponent<distance_formula1>();

    }

    public void w6step()
    {

        iTween.MoveTo(GameObject.Find("w6"), iTween.Hash("x", -1.08f, "y", -2.22f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "isLocal", true, "oncomplete", "w6Drag", "oncompleteTarget", this.gameObject));
        iTween.ScaleTo(GameObject.Find("w6"), iTween.Hash("x", 1.058f, "y", 1.058f, "time", 0.2f, "easetype", iTween.EaseType.spring, "looptype", iTween.LoopType.pingPong));
    }

    void w6Drag()
    {

        GameObject.Find("w6").AddComponent<distance_formula1>();

    }

    public void w7step()
    {

        iTween.MoveTo(GameObject.Find("w7"), iTween.Hash("x", -1.08f, "y", -2.22f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "isLocal", true, "oncomplete", "w7Drag", "oncompleteTarget", this.gameObject));
        iTween.ScaleTo(GameObject.Find("w7"), iTween.Hash("x", 1.058f, "y", 1.058f, "time", 0.2f, "easetype", iTween.EaseType.spring, "looptype", iTween.LoopType.pingPong));
    }

    void w7Drag()
    {

        GameObject.Find("w7").AddComponent<distance_formula1>();

    }

    public void w8step()
    {

        iTween.MoveTo(GameObject.Find("w8"), iTween.Hash("x", -1.08f, "y", -2.22f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "isLocal", true, "oncomplete", "w8Drag", "oncompleteTarget", this.gameObject));
        iTween.ScaleTo(GameObject.Find("w8"), iTween.Hash("x", 1.058f, "y", 1.058f, "time", 0.2f, "easetype", iTween.EaseType.spring, "looptype", iTween.LoopType.pingPong));
    }

    void w8Drag()
    {

        GameObject.Find("w8").AddComponent<distance_formula1>();

    }

    public void w9step()
    {

        iTween.MoveTo(GameObject.Find("w9"), iTween.Hash("x", -1.08f, "y", -2.22f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "isLocal", true, "oncomplete", "w9Drag", "oncompleteTarget", this.gameObject));
        iTween.ScaleTo(GameObject.Find("w9"), iTween.Hash("x", 1.058f, "y", 1.058f, "time", 0.2f, "easetype", iTween.EaseType.spring, "looptype", iTween.LoopType.pingPong));
    }

    void w9Drag()
    {

        GameObject.Find("w9").AddComponent<distance_formula1>();

    }

    public void w10step()
    {

        iTween.MoveTo(GameObject.Find("w10"), iTween.Hash("x", -1.08f, "y", -2.22f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "isLocal", true, "oncomplete", "w10Drag", "oncompleteTarget", this.gameObject));
        iTween.ScaleTo(GameObject.Find("w10"), iTween.Hash("x", 1.058f, "y", 1.058f, "time", 0.2f, "easetype", iTween.EaseType.spring, "looptype", iTween.LoopType.pingPong));
    }

    void w10Drag()
    {

        GameObject.Find("w10").AddComponent<distance_formula1>();

    }
    /// <summary>
    /// Brings in w11, the last item.
    /// </summary>
    public void w11step()
    {

        iTween.MoveTo(GameObject.Find("w11"), iTween.Hash("x", -1.08f, "y", -2.22f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "isLocal", true, "oncomplete", "w11Drag", "oncompleteTarget", this.gameObject));
        iTween.ScaleTo(GameObject.Find("w11"), iTween.Hash("x", 1.058f, "y", 1.058f, "time", 0.2f, "easetype", iTween.EaseType.spring, "looptype", iTween.LoopType.pingPong));
    }

    void w11Drag()
    {

        GameObject.Find("w11").AddComponent<distance_formula1>();

    }
    /// <summary>
    /// Has no w12 item to move. It sends "next" to (3.51, -2.1) without isLocal, so those are world
    /// coordinates, calls TeltaLia.ShowUnityAd and starts celebrate.
    /// </summary>
    public void w12step()
    {

        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.51f, "y", -2.1f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompleteTarget", this.gameObject));
        TeltaLia.ShowUnityAd();
        StartCoroutine(celebrate());
    }
   
    /// <summary>
    /// Same as scene4's celebrate, but plays the "part" particle system for 1.5 s.
    /// </summary>
    IEnumerator celebrate()
    {
        GameObject.Find("psound").GetComponent<AudioSource>().Play();
        GameObject.Find("part").GetComponent<ParticleSystem>().Play();

        yield return new WaitForSeconds(1.5f);
        GameObject.Find("psound").GetComponent<AudioSource>().Stop();
        GameObject.Find("part").GetComponent<ParticleSystem>().Stop();
    }
    /// <summary>
    /// Plays click and waits 0.3 s before loading scene6, so the click can start before the level
    /// changes.
    /// </summary>
    IEnumerator btn_next()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();

        yield return new WaitForSeconds(0.3f);
        Application.LoadLevel("scene6");


    }
}
