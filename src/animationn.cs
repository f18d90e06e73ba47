/*
 * Runs a timed splash: the stick animation plays at 0.5 s, the ball animation at 1.5 s and
 * MainMenu loads at 2.5 s, with GameMusic set to 1 on each launch.
 */
using UnityEngine;

public class animationn : MonoBehaviour {


		public Animation MyAnimation_Stick;
		public Animation MyAnimation_Ball;

		// Use this for initialization
		void Start () {

		// Invoke delays follow scaled time, so a timeScale of 0 would keep them from firing.
		Time.timeScale = 1;
		Invoke ("Stick", 0.5f);
		Invoke ("playsecond", 1.5f);
		Invoke ("loadlevel", 2.5f);
		PlayerPrefs.SetInt ("GameMusic", 1);
			}

		
		// Update is called once per frame
		void Update () {
	
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
	}
		void playsecond(){

			MyAnimation_Ball.Play ("ball");
			}


void loadlevel(){

		Application.LoadLevel("MainMenu");
		
		}

void Stick(){
	
	MyAnimation_Stick.Play ("stick");
}


}
