/*
 * Drives a level-selection screen. Start makes every lock image visible, then setLevel hides the
 * lock of each level from 2 to 8 whose PlayerPrefs flag equals 1. Arcade stores the picked level
 * under curLvl before loading the Arcade scene, while Escape or backk returns to MainMenu.
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour {
		
		public GameObject LeftArrow;
		public GameObject RightArrow;
		public GameObject back;
	    /// <summary>
	    /// Lock overlays in level order: index 0 belongs to level2 and index 6 to level8, so
	    /// setLevel needs at least seven entries.
	    /// </summary>
	    public GameObject[] images_lock;
		

		// Use this for initialization

		void Awake(){
			}

		void Start () {
			Time.timeScale = 1f;
			for (int i = 0; i < images_lock.Length; i++) {
				images_lock [i].SetActive (true);

			}
			setLevel ();
		}

	/// <summary>
	/// A missing key reads as 0, so a level stays locked until a 1 is stored under its key; for
	/// example, level5 set to 1 hides images_lock[3].
	/// </summary>
	void setLevel(){
		if (PlayerPrefs.GetInt ("level2", 0) == 1) {
			images_lock [0].SetActive (false);
		} else {
			images_lock [0].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("level3", 0) == 1) {
			images_lock [1].SetActive (false);
		} else {
			images_lock [1].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("level4", 0) == 1) {
			images_lock [2].SetActive (false);
		} else {
			images_lock [2].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("level5", 0) == 1) {
			images_lock [3].SetActive (false);
		} else {
			images_lock [3].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("level6", 0) == 1) {
			images_lock [4].SetActive (false);
		} else {
			images_lock [4].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("level7", 0) == 1) {
			images_lock [5].SetActive (false);
		} else {
			images_lock [5].SetActive (true);
		}

		if (PlayerPrefs.GetInt ("level8", 0) == 1) {
			images_lock [6].SetActive (false);
		} else {
			images_lock [6].SetActive (true);
		}
	}


		// Update is called once per frame
		void Update () {
		print ("Current Level : " + PlayerPrefs.GetInt ("curLvl"));

		//Code for back button

		if (Input.GetKeyDown(KeyCode.Escape)) {
		
			Application.LoadLevel("MainMenu");
			}
		}


public void leftarrow() {
		LeftArrow.SetActive (true);
		RightArrow.SetActive (false);
	}

public void rightarrow(){
		LeftArrow.SetActive (false);
		RightArrow.SetActive (true);
}

public void backk(){
	Application.LoadLevel ("MainMenu");
		AdsManager.ShowAdmobInterstitial();
	}

	public void Arcade(int levelNumber)
	{
		// Saved before the scene change so the chosen number outlives the load of Arcade.
		PlayerPrefs.SetInt ("curLvl", levelNumber);
		Application.LoadLevel("Arcade");
	}
}
