using UnityEngine;

public class TimeHandler : MonoBehaviour {

	public float f_Munites = 0;
	public float f_Miliseconds = 0;
	/// <summary>
	/// Starts at 50 seconds. Nothing in this class changes it.
	/// </summary>
	public float f_Seconds = 50;

	
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
