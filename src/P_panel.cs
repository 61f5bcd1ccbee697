using UnityEngine;
using admob;
using UnityEngine.Advertisements;
public class P_panel : MonoBehaviour {
		// Use this for initialization
		void Start ()
		{

				Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_UNIT_ID","YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
				Admob.Instance().loadInterstitial();
				Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
				Heyzap.HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
				Heyzap.HZInterstitialAd.Fetch ();
		}
		public void OnEnable()
		{
		 Admob.Instance().loadInterstitial();
		 // Mutes all game audio while paused; OnDisable restores it.
		 AudioListener.pause=true;
			 Admob.Instance().removeBanner("banner");
		 // Delayed one second so the interstitial requested above has time to load; if the panel
		 // is disabled sooner, OnDisable cancels the pending call.
		 Invoke("pads",1f);
		}

		void pads()
		{
				Ad_initailization.Instance().pauseAds();
				// Falls back to Unity Ads whenever AdMob has no interstitial ready.
				if (Admob.Instance().isInterstitialReady()) 
				{
						Admob.Instance().showInterstitial ();
						// Requests the next interstitial right after showing one.
						Admob.Instance().loadInterstitial ();
				}
				else
				{
					Advertisement.Show ();
				}

		}
		public void OnDisable()
		{
		AudioListener.pause=false;
		CancelInvoke();
		Ad_initailization.Instance().DElayPause();

		}
}
