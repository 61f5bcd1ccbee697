/*
 * End-of-level ad sequence. It shows the large banner at once. After one second it tries a
 * full-screen ad through DElayfail. After two seconds it hides the "Loading" object by scaling it
 * to zero and swaps back to the small top-left banner.
 */
using UnityEngine;
using admob;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class Completead : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Ad_initailization.Instance ().loadAds ();
		Time.timeScale = 1;
		Ad_initailization.Instance ().GameoverAds ();
		// Invoke counts scaled time, so Time.timeScale is set to 1 first to let both delayed calls
		// fire.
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
