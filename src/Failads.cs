/*
 * Fail-screen ad sequence. It shows the large banner right away. One second later DElayfail tries
 * an interstitial or video. At two seconds it shrinks "Loading" to zero scale and puts the small
 * banner back.
 */
using UnityEngine;
using admob;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Failads : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Ad_initailization.Instance ().loadAds ();
		Time.timeScale = 1;
		Ad_initailization.Instance ().GameoverAds ();
		// These delays use scaled time, which is why Time.timeScale is reset to 1 before
		// scheduling them.
		Invoke ("delayyy", 1);
		Invoke ("delay1", 2);
	}

	void delayyy()
	{
		Ad_initailization.Instance ().DElayfail ();
	}

	void delay1()
	{
		GameObject loading = GameObject.Find ("Loading");
		loading.transform.localScale = new Vector3(0,0, 0);
		Time.timeScale = 1;

		Admob.Instance ().showBannerRelative (AdSize.Banner, AdPosition.TOP_LEFT, 0, "banner");
		Admob.Instance().removeBanner("large");


	}


	// Update is called once per frame
	void Update () {
	
	}

}
