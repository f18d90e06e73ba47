using UnityEngine;

/// <summary>
/// Resets time scale on start so a frozen game does not carry over; pauseState is unused here.
/// </summary>
public class pause : MonoBehaviour {
	
	public GameObject pause_Dialogue;
	
	int pauseState;
		// Use this for initialization
		void Start () {
			Time.timeScale = 1;
		
		}
	
	// Update is called once per frame
	void Update () {
	}
}
