using UnityEngine;
using UnityEngine.UI;
using StartApp;


/// <summary>
/// Starts a StartApp ad load as soon as this object starts.
/// </summary>
public class StartAppBackPlugin : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartAppWrapper.loadAd();
	}
	
	// Update is called once per frame
	void Update () {
			
	}

	void exit(){
		Application.Quit();
	}
}
