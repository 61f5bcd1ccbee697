/*
 * Puts the AdMob, Unity Ads and Heyzap calls behind one shared component that scene scripts reach
 * through Instance() and then call by scene: menu, loading, pause, gameplay or level end. loadAds
 * starts every network with the inspector IDs and asks AdMob for an interstitial. Most of the
 * other methods swap between two named AdMob banners: "banner" (small or smart, top) and "large"
 * (a rectangle). Each shows one and removes the other, so at most one of the two stays up.
 * pauseAds, loadindvideoads and DElayfail also show the first full-screen ad that is ready, in
 * their own fallback order.
 */
using UnityEngine;
using Heyzap;
using UnityEngine.Advertisements;
using admob;
using UnityEngine.SceneManagement;
public class Ad_initailization : MonoBehaviour {

	public string admob_banner ;
	public string Admob_interstitial ;
	/// <summary>
	/// Only Instance() assigns this, so a copy placed in a scene is not the object Instance()
	/// returns.
	/// </summary>
	private static Ad_initailization _instance;
	public string Unity_id;
	public string Appslovinid;
	public string hyzapp_id;


	/// <summary>
	/// Every ad scene reaches the shared ad logic through this accessor. It creates _instance on an
	/// object of its own on the first call and returns that same object while it lives.
	/// </summary>
	public static  Ad_initailization Instance()
	{
		if (_instance == null) {
			_instance = new GameObject ("Ad_initailization").AddComponent<Ad_initailization> ();
		}
		return _instance;

	}
	/// <summary>
	/// A freshly created instance starts the networks here too, so a caller that also calls loadAds
	/// starts them twice.
	/// </summary>
	void Start () {
		loadAds ();
	}

	public void Smartbanner()
	{

	}

	public void bannerSamll()
	{
		Admob.Instance().showBannerRelative (AdSize.Banner, AdPosition.TOP_LEFT , 0, "banner");

	}
	/// <summary>
	/// Starts the networks again, puts up the 300x250 "large" banner at top center, and queues an
	/// interstitial for later calls.
	/// </summary>
	public void Loadingad()
	{
		
		loadAds ();
		Admob.Instance ().showBannerRelative (new AdSize(300,250) , AdPosition.TOP_CENTER , 0, "large");
		Admob.Instance().removeBanner("banner");
		Admob.Instance ().loadInterstitial ();

	}
	public void MAinmenuADs()
	{
			Admob.Instance ().showBannerRelative (AdSize.SmartBanner, AdPosition.TOP_CENTER, 0, "banner");
			Admob.Instance().removeBanner("large");

	}
	public void MenuloadingAds()
	{
		Admob.Instance ().showBannerRelative (new AdSize(300,250) , AdPosition.TOP_CENTER , 0, "large");
			Admob.Instance().removeBanner("banner");

	}


	/// <summary>
	/// Tries the AdMob interstitial first, then Unity Ads. If neither is ready, nothing is shown.
	/// </summary>
	public void loadindvideoads()
	{
		if (Admob.Instance().isInterstitialReady())
		{
			Admob.Instance().showInterstitial();

		}else if (Advertisement.IsReady ())
		{
			Advertisement.Show ();
		
		}
		
	}

	public void loadAds()
	{
		Admob.Instance ().initAdmob (admob_banner, Admob_interstitial);
		Admob.Instance ().loadInterstitial ();
		Advertisement.Initialize (Unity_id);
		HeyzapAds.Start (hyzapp_id, HeyzapAds.FLAG_NO_OPTIONS);
		HZInterstitialAd.Fetch ();

	}



	public void DElayPause()
	{
		Admob.Instance().removeBanner("large");
		Admob.Instance().loadInterstitial ();

	}

	/// <summary>
	/// After an interstitial is shown, a new one is requested at once, so the next pause or fail
	/// call has one loading.
	/// </summary>
	public void pauseAds()
	{
		Admob.Instance().showBannerRelative (new AdSize(250 , 200) , AdPosition.TOP_RIGHT , 0, "large");
		Admob.Instance ().removeBanner ("banner");
		if(Admob.Instance().isInterstitialReady())
		{
			Admob.Instance().showInterstitial();
			Admob.Instance().loadInterstitial ();
	

		}else
		{
			Advertisement.Show();


		}
	}

	public void GameplayBanner()
	{
		Admob.Instance ().loadInterstitial ();

		Admob.Instance().removeBanner("large");

	}

	/// <summary>
	/// Tries three networks in order: AdMob interstitial, then Heyzap video, then Unity Ads. Only
	/// the first one that is ready is shown.
	/// </summary>
	public void DElayfail()
	{
		if(Admob.Instance().isInterstitialReady())
		{
			Admob.Instance().showInterstitial();

		}else if (HZVideoAd.isAvailable()) {
			HZVideoAd.show ();
		} else if (Advertisement.IsReady ())
		{
			Advertisement.Show ();
		}
	}
	public void GameoverAds()
	{
		
		Admob.Instance().showBannerRelative (new AdSize(250 , 200) , AdPosition.TOP_RIGHT , 0, "large");
		Admob.Instance().removeBanner("banner");

	}
	// Update is called once per frame
	void Update () {
	
	}
}
