using admob;

using UnityEngine;
public class MENULOADADS : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Ad_initailization.Instance ().loadAds ();
		Ad_initailization.Instance ().MenuloadingAds ();
		// The full-screen attempt waits one second, giving loadAds a head start on fetching.
		Invoke ("showADmob", 1);
	}

	public void showADmob()
	{
		print (" unity calling ");
		Ad_initailization.Instance ().loadindvideoads ();
			
		
	}

	// Update is called once per frame
	void Update () {
	
	}

}
