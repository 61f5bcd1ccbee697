using UnityEngine;
using System.Collections;
using admob;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class playareaads : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Ad_initailization.Instance ().loadAds ();
		// When gameplay starts, drops the "large" slot and requests an interstitial.
		Ad_initailization.Instance ().GameplayBanner ();
	}

	// Update is called once per frame
	void Update () {

	}
	IEnumerator waitforads()
	{
		yield return new WaitForSeconds (5f);
	}

}
