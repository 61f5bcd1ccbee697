/*
 * Sets up AdMob ads: loads an interstitial, shows a 300x250 top-centre banner, then after timed
 * waits shows the interstitial, removes the banner and loads scene 0.
 */
using UnityEngine;
using System.Collections;
using admob;
public class Secondloading : MonoBehaviour
{
	void Start()
	{
        Time.timeScale = 1;
        Admob.Instance().initAdmob("ca-app-pub-0000000000000000/0000000000", "ca-app-pub-0000000000000000/1111111111");
        Admob.Instance().loadInterstitial();
       


        Time.timeScale = 1;

        Admob.Instance().removeBanner("large");
        Admob.Instance().showBannerRelative(new AdSize(300, 250), AdPosition.TOP_CENTER, 0, "large");


        StartCoroutine(Aho());

	}
	
	
	// Update is called once per frame
	void Update () {
	 
	}
    /// <summary>
    /// These waits run on scaled time, so they depend on Start setting timeScale to 1.
    /// </summary>
    IEnumerator Aho()
    {

        yield return new WaitForSeconds(1f);
        Admob.Instance().showInterstitial();
        yield return new WaitForSeconds(3f);
        Admob.Instance().removeBanner("large");
        Application.LoadLevel(0);
    }
}
