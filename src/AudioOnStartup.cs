using UnityEngine;

/// <summary>
/// Writes first-launch defaults once; the first_time flag keeps later launches from resetting saved
/// music, sound and level.
/// </summary>
public class AudioOnStartup : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("first_time", 0) == 0)
		{
			PlayerPrefs.SetInt ("first_time", 1);
			PlayerPrefs.SetInt ("B_Music", 1);
			PlayerPrefs.SetInt ("B_Sound", 1);	
			PlayerPrefs.SetInt ("Level", 1);	
		} 
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
