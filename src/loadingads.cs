/*
 * First loading screen. It resets volume and time scale, initializes AdMob and shows the 300x250
 * large banner. After three seconds showADmob shows an interstitial if one is ready. After six
 * seconds gotogame swaps to the small top-right banner, loads MainMenu and activates sound.
 */
using System.Collections;
using admob;

using UnityEngine;
using UnityEngine.UI;

public class loadingads : MonoBehaviour {

	public GameObject  sound;
	void Start () {
		AudioListener.volume = 1;
		Time.timeScale = 1;

		Admob.Instance ().initAdmob ("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		Admob.Instance ().loadInterstitial ();
		Admob.Instance ().showBannerRelative (new AdSize(300,250) , AdPosition.TOP_CENTER , 0, "large");
		Admob.Instance ().removeBanner ("banner");

		Invoke ("showADmob", 3);
		StartCoroutine (gotogame ());
	}

	public void showADmob()
	{
		// Readiness depends on a request that has already finished, such as the one Start made
		// three seconds earlier. The requests before and after the check queue the next
		// interstitial.
		Admob.Instance ().loadInterstitial ();
		if (Admob.Instance().isInterstitialReady())
		{
			Admob.Instance().showInterstitial();

		}
		Admob.Instance ().loadInterstitial ();
	}



	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator gotogame()
	{
		yield return new WaitForSeconds (6f);
		Admob.Instance ().showBannerRelative (AdSize.Banner, AdPosition.TOP_RIGHT, 0, "banner");
		Admob.Instance ().removeBanner ("large");
		// The scene change is not immediate, so the next line still runs in this scene.
		Application.LoadLevel ("MainMenu");
		sound.SetActive (true);
	}
}
