using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Thin UI-button forwarders to AdsManager, so buttons can show or hide ads without referencing it
/// directly.
/// </summary>
public class Demo : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void ShowBanner()
    {
        AdsManager.ShowBanner();
    }

    public void HideBanner()
    {
        AdsManager.HideBanner();
    }

    public void ShowInterstitial()
    {
        AdsManager.ShowInterstitial();
    }

    public void ShowTestSuit()
    {
        AdsManager.ShowMediationTestSuit();
    }

}
