/*
 * Controls the main menu panels, the music toggle and the mode buttons. Start shows MainMenu,
 * hides the extra panels, plays music when GameMusic is 1 and shows the banner. Panel methods
 * switch between MainMenu, PlaySelection and Quit. The sound buttons flip the ON/OFF icons and
 * store GameMusic as 0 or 1, which Update also checks each frame. Mode buttons write GameType (1
 * for practice, 2 for Player2, 3 for Arcade) before loading a scene.
 */
using UnityEngine;


public class mainmenuscript : MonoBehaviour {
		public static bool once = true;
		
		public GameObject MainMenu;
 		public GameObject PlaySelection;
		public GameObject MoreGames;
		public GameObject Share;
		public GameObject SoundON;
		public GameObject SoundOFF;
		public GameObject Quit;
		public AudioSource source;
		int talnedor = 1;
		// Use this for initialization

		void Awake() {
			 Time.timeScale = 1;

			}

		void Start () {
		Time.timeScale = 1;
		
		MainMenu.SetActive (true);
		
		MoreGames.SetActive (false);
		
		Share.SetActive (false);
		
		Quit.SetActive (false);
		
		// Music starts only while GameMusic is 1; the logo scene sets it to 1 at every launch.
		if (PlayerPrefs.GetInt ("GameMusic") == 1)
			GetComponent<AudioSource>().Play ();
		
		
		AdsManager.ShowBanner ();
		}
	
	// Update is called once per frame
	void Update () {
		//Code for back button on android Phone.

		if (Input.GetKeyUp(KeyCode.Escape)) {
			// Escape swaps every menu view for the quit panel; cross brings MainMenu back.
			MainMenu.SetActive(false);
			Quit.SetActive(true);
			PlaySelection.SetActive(false);
			AdsManager.ShowInterstitial ();
		}


		// Keeps the icons in step with a stored 0 on each frame; a stored 1 leaves them as they
		// are.
		if (PlayerPrefs.GetInt ("GameMusic") == 0) {

			print ("value is " + PlayerPrefs.GetInt ("GameMusic"));
			SoundOFF.SetActive (true);
			SoundON.SetActive (false);
		} 


	}

	public void PlayLevel(){
		MainMenu.SetActive (false);
		PlaySelection.SetActive (true);
		AdsManager.ShowInterstitial ();
		}
	public void MoreeGames(){
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
		
		}
	public void Sharee(){

		SocialNetworks.ShareURL ("Billiard 8 ball pool 2018","https://play.google.com/store/apps/details?id=com.example.billiards.ball.pools");
		}
	/// <summary>
	/// Named after the icon that was pressed: tapping ON turns music off and stores 0.
	/// </summary>
	public void SounddON(){
		SoundON.SetActive (false);
		SoundOFF.SetActive (true);
		PlayerPrefs.SetInt ("GameMusic", 0);
		GetComponent<AudioSource>().Stop ();
		Debug.Log ("SoundOFF");
		
		}
	/// <summary>
	/// Reverse of SounddON: restarts the AudioSource and stores 1.
	/// </summary>
	public void SounddOff(){
			GetComponent<AudioSource>().Play ();
			PlayerPrefs.SetInt ("GameMusic", 1);
			SoundON.SetActive (true);
			SoundOFF.SetActive (false);	
		
		}
	public void back(){
		
		MainMenu.SetActive (true);
		SoundON.SetActive (true);
		PlaySelection.SetActive (false);
		
		}
	public void cross(){
		
		MainMenu.SetActive (true);
		
		Quit.SetActive (false);
		
		}
	public void Player2(){
		PlayerPrefs.SetInt ("GameType", 2);
		Application.LoadLevel ("game");
				AdsManager.HideBanner ();
		}


		public void Arcade(){

				// Key 1 is raised to 1 only while it reads 0, so later calls leave it unchanged.
				if (PlayerPrefs.GetInt ("1") == 0) {
					PlayerPrefs.SetInt ("1", 1);
				}

		PlayerPrefs.SetInt ("GameType", 3);
				AdsManager.HideBanner ();
		Application.LoadLevel ("levelselection");
		}
	public void practice(){
		PlayerPrefs.SetInt ("GameType", 1);
		Application.LoadLevel ("game");
		
				AdsManager.HideBanner ();
		
		}
	
	
	//Button Functions of More Games.
	
	public void OpenMore(){
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
	}
	
	
	//Button Functions of Share.
	
	public void OpenShare(){
		
		SocialNetworks.ShareURL ("Billiard 8 ball pool 2018","https://play.google.com/store/apps/details?id=com.example.billiards.ball.pools");
		
	}
	
	public void quitButton(){
		
		Application.Quit();
	}
	
	
}
