/*
 * Runs when a level is complete. Start starts the ad networks itself and unlocks the next level by
 * setting PlayerPrefs key "L" plus (levelNo + 1) to 1. For levels that are multiples of three it
 * shows the Mess popup. After three seconds Nxts shows Acomp. For every level from 1 to 20 that is
 * not a multiple of three, it also asks Ad_initailization for the large banner. The popup's Okk
 * and Rateus buttons show that banner for the other levels. Each time the object is enabled, audio
 * pauses and an interstitial or video is tried. Disabling it resumes audio and removes the large
 * banner.
 */
using UnityEngine;
using System.Collections;
using admob;
using Heyzap;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class C_panel : MonoBehaviour {
	public GameObject  Mess,app,Acomp;
	// Use this for initialization
    void Start()
    {
		Admob.Instance ().initAdmob ("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		Admob.Instance ().loadInterstitial ();
		Advertisement.Initialize ("YOUR_UNITY_GAME_ID");
		HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		HZInterstitialAd.Fetch ();

		// For example, levelNo 7 writes "L8" = 1. levelNo 20, or any value outside 1–19, writes no
		// key.
		if (Mainmenu.levelNo == 1) {
			PlayerPrefs.SetInt ("L2", 1);
		} else if (Mainmenu.levelNo == 2) {
			PlayerPrefs.SetInt ("L3", 1);
		} else if (Mainmenu.levelNo == 3) {
			PlayerPrefs.SetInt ("L4", 1);
		} else if (Mainmenu.levelNo == 4) {
			PlayerPrefs.SetInt ("L5", 1);
		} else if (Mainmenu.levelNo == 5) {
			PlayerPrefs.SetInt ("L6", 1);
		} else if (Mainmenu.levelNo == 6) {
			PlayerPrefs.SetInt ("L7", 1);
		} else if (Mainmenu.levelNo == 7) {
			PlayerPrefs.SetInt ("L8", 1);
		} else if (Mainmenu.levelNo == 8) {
			PlayerPrefs.SetInt ("L9", 1);
		} else if (Mainmenu.levelNo == 9) {
			PlayerPrefs.SetInt ("L10", 1);
		} else if (Mainmenu.levelNo == 10) {
			PlayerPrefs.SetInt ("L11", 1);
		} else if (Mainmenu.levelNo == 11) {
			PlayerPrefs.SetInt ("L12", 1);
		} else if (Mainmenu.levelNo == 12) {
			PlayerPrefs.SetInt ("L13", 1);
		} else if (Mainmenu.levelNo == 13) {
			PlayerPrefs.SetInt ("L14", 1);
		} else if (Mainmenu.levelNo == 14) {
			PlayerPrefs.SetInt ("L15", 1);
		} else if (Mainmenu.levelNo == 15) {
			PlayerPrefs.SetInt ("L16", 1);
		} else if (Mainmenu.levelNo == 16) {
			PlayerPrefs.SetInt ("L17", 1);
		} else if (Mainmenu.levelNo == 17) {
			PlayerPrefs.SetInt ("L18", 1);
		} else if (Mainmenu.levelNo == 18) {
			PlayerPrefs.SetInt ("L19", 1);
		} else if (Mainmenu.levelNo == 19) {
			PlayerPrefs.SetInt ("L20", 1);
		}

		Admob.Instance().removeBanner("banner");

		// This list (3, 6, … 18) is exactly the set that Nxts leaves out. Those levels get the
		// large banner only when the player closes Mess.
		if (Mainmenu.levelNo == 3 || Mainmenu.levelNo == 6 || Mainmenu.levelNo == 9 ||
			Mainmenu.levelNo == 12 || Mainmenu.levelNo == 15 || Mainmenu.levelNo == 18 ) {
			Mess.SetActive (true);
		}
		Admob.Instance ().removeBanner ("banner");
		StartCoroutine (Nxts ());
	}

	public void Okk()
	{
		Mess.SetActive (false);
		Admob.Instance ().showBannerRelative (new AdSize(250 , 200) , AdPosition.TOP_RIGHT , 0, "large");

	}
	public void Rateus()
	{
		// Opens the store page, then closes the popup the same way Okk does.
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.dordavia.tuktuk.game.offroadrickshaw");
		Mess.SetActive (false);
		Admob.Instance ().showBannerRelative (new AdSize(250 , 200) , AdPosition.TOP_RIGHT , 0, "large");

	}

	/// <summary>
	/// Unity calls OnEnable before Start on the first activation, so this can run before Start's
	/// initAdmob. Fallback order: AdMob interstitial, then Unity Ads, then Heyzap video.
	/// </summary>
	public void OnEnable()
	{
		AudioListener.pause = true;

		if (Admob.Instance ().isInterstitialReady ()) {
			Admob.Instance ().showInterstitial ();


		} else if (Advertisement.IsReady ()) {
			Advertisement.Show ();
		} else {
			HZVideoAd.show ();
		}


    }

    /// <summary>
    /// Removes the "large" banner that Okk, Rateus or GameoverAds may have put up.
    /// </summary>
    public void OnDisable()
    {
		AudioListener.pause = false;
		Admob.Instance ().removeBanner ("large");
    }
	IEnumerator Nxts()
	{
		// WaitForSeconds counts scaled time, so with Time.timeScale at 0 this never ends.
		yield return new WaitForSeconds (3);
		Acomp.SetActive (true);
		if ((Mainmenu.levelNo == 1) || (Mainmenu.levelNo == 2) || (Mainmenu.levelNo == 4) || (Mainmenu.levelNo == 5) || (Mainmenu.levelNo == 7) ||
			(Mainmenu.levelNo == 8) || (Mainmenu.levelNo == 10) || (Mainmenu.levelNo == 11) || (Mainmenu.levelNo == 13) || (Mainmenu.levelNo == 14) ||
			(Mainmenu.levelNo == 16) || (Mainmenu.levelNo == 17) || (Mainmenu.levelNo == 19) || (Mainmenu.levelNo == 20) ) {
			Ad_initailization.Instance().GameoverAds();
		}
	}
}
