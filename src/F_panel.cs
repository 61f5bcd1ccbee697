/*
 * Failure panel. Start initializes AdMob and queues an interstitial. Each enable pauses audio,
 * starts Unity Ads and Heyzap, and shows the AdMob interstitial if it is ready, otherwise a Unity
 * ad. Two seconds later Chalo puts up the large banner and activates panel. Disable resumes audio
 * and removes that banner.
 */
using UnityEngine;
using System.Collections;
using admob;
using Heyzap;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class F_panel : MonoBehaviour {

	public GameObject panel;
	void Start () 
	{
			Admob.Instance().initAdmob (
			"YOUR_ADMOB_BANNER_ID",
			"YOUR_ADMOB_INTERSTITIAL_ID");

			Admob.Instance().loadInterstitial();

		Admob.Instance().removeBanner("banner");
	}



	public void OnEnable()
	{
		AudioListener.pause = true;
		Advertisement.Initialize ("YOUR_UNITY_GAME_ID");
		HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		HZInterstitialAd.Fetch ();
		if (Admob.Instance().isInterstitialReady())
		{
			Admob.Instance().showInterstitial();
			Admob.Instance().loadInterstitial();


		}else 
		{
			Advertisement.Show();

		}

		// The panel appears only after this coroutine's scaled two-second wait. Deactivating this
		// object first stops the coroutine, and the panel stays hidden.
		StartCoroutine (Chalo ());

	}



		IEnumerator Chalo()
	{

		yield return new WaitForSeconds (2);
		Ad_initailization.Instance().GameoverAds();

			panel.SetActive (true);
	}

	public void OnDisable()
	{
		AudioListener.pause = false;
		Admob.Instance().removeBanner("large");

	}

}
