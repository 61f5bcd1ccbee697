/*
 * Starts AdMob and Unity Ads, loads an AdMob interstitial, removes banners named "banner" and "",
 * then shows a 300 by 250 banner named "large", which Gameplay later removes by that name. Chalo
 * is invoked after one second and scene 1 loads after two.
 */
using UnityEngine;
using System.Collections;
using admob;
using UnityEngine.Advertisements;

public class LoadingFirst : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		Admob.Instance().loadInterstitial();
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID"); 
		Admob.Instance().removeBanner("banner");
		Admob.Instance().removeBanner("");
		Admob.Instance().showBannerRelative(new AdSize(300,250), AdPosition.TOP_LEFT, 0,"large");
		Invoke("Chalo",1.0f);
		StartCoroutine(LoadGameplay());
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	
	public void Chalo() 
	{
		Ad_initailization.Instance().loadindvideoads();
	}
	IEnumerator LoadGameplay()
	{
		yield return new WaitForSeconds(2f);
		Application.LoadLevel(1);
	}
}
