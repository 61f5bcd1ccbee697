/*
 * Pause-menu ad sequence that runs on every enable. It sets time running so the delayed calls can
 * fire, then shows pause ads. After one second it removes the large banner and queues an
 * interstitial. After two seconds it hides "Loading", shows the small banner and freezes time.
 * Start starts the networks only once.
 */
using UnityEngine;
using admob;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Pausead : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Ad_initailization.Instance ().loadAds ();
	}
	void delayyy()
	{
		Ad_initailization.Instance ().DElayPause ();
	}
	void removeloaing()
	{
		GameObject loading = GameObject.Find ("Loading");
		loading.transform.localScale = new Vector3(0,0, 0);
		Admob.Instance ().showBannerRelative (AdSize.Banner, AdPosition.TOP_LEFT, 0, "banner");
		Admob.Instance().removeBanner("large");

		// Time is frozen here only after both Invoke calls have fired. A timeScale of 0 earlier
		// would stop them.
		Time.timeScale = 0;
	}
	void OnEnable()
	{
		Time.timeScale = 1;
		Ad_initailization.Instance ().pauseAds ();
		
		Invoke ("delayyy",1);
		Invoke ("removeloaing",2);
	}
	void OnDisable()
	{
		// Cancels pending Invoke calls, so closing the pause menu early does not later hide
		// "Loading" or freeze time.
		CancelInvoke ();
	}

	// Update is called once per frame
	void Update () {

	}

}
