/*
 * Sets up the gameplay scene for the level in the static Mainmenu.levelNo and handles the in-game
 * buttons. Start activates the level's object, its environment and a chosen set of moving objects,
 * and writes speed, startPoint and reverse values on their splineMove components. It then swaps
 * the "large" banner for a standard one named "banner". Pause, Pawait and Resume share the two
 * pause panels plus the global Time.timeScale and AudioListener.pause, while Hhorn and Haran share
 * the Horn audio source. Menu, Restart and Next leave by loading scene 2 or scene 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.Advertisements;
using admob;
using UnityEngine.SceneManagement;



namespace SWS{
public class Gameplay : MonoBehaviour {


	/// <summary>
	/// There is one root object per level, matched to levelNo by the number in its name. An
	/// unassigned one fails only when its own level runs.
	/// </summary>
	public GameObject level_1;
	public GameObject level_2;
	public GameObject level_3;
	public GameObject level_4;
	public GameObject level_5;
	public GameObject level_6;
	public GameObject level_7;
	public GameObject level_8;
	public GameObject level_9;
	public GameObject level_10;
	public GameObject level_11;
	public GameObject level_12;
	public GameObject level_13;
	public GameObject level_14;
	public GameObject level_15;
	public GameObject level_16;
	public GameObject level_17;
	public GameObject level_18;
	public GameObject level_19;
	public GameObject level_20;
	
	/// <summary>
	/// City and Cityprops are turned on for levels 1 to 10, and Offroad, Offroadprops and Ter for
	/// levels 11 to 20.
	/// </summary>
	public GameObject City;
	public GameObject Cityprops;
	public GameObject Offroad;
	public GameObject Ter;
	public GameObject Offroadprops;

	/// <summary>
	/// Pause shows pauseload at once, and Pawait shows level_pause after a delay. Resume hides
	/// both.
	/// </summary>
	public GameObject level_pause;
	public GameObject pauseload;
	/// <summary>
	/// Horn needs an AudioSource for Hhorn. The objects from Rik1 to Elpha2 need a splineMove
	/// component, because Start writes to it through GetComponent and a missing one gives null and
	/// a NullReferenceException.
	/// </summary>
	public GameObject Horn;
	public GameObject Rik1;
	public GameObject Rik2;
	public GameObject car1;
	public GameObject car2;
	public GameObject car3;
	public GameObject car4;
	public GameObject car5;
	public GameObject car6;
	public GameObject Rik3;
	public GameObject car7;
	public GameObject car8;
	public GameObject car9;
	public GameObject Track1;
	public GameObject zebra1;
	public GameObject zebra2;
	public GameObject Elpha1;
	public GameObject Elpha2;


	/// <summary>
	/// Slevel is activated on every Start, whatever the level.
	/// </summary>
	public GameObject Slevel;


	/// <summary>
	/// Point has an empty body, so wiring it to a button does nothing.
	/// </summary>
	public void Point()
	{



	}

	/// <summary>
	/// Bus, Fotbal, park and Shoting each pass a fixed store-page address to Application.OpenURL,
	/// which hands off to the browser or store app. They change no game state.
	/// </summary>
	public void Bus()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.dortania.busgames.transport.free");
	}

	public void Fotbal()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.dortania.football.league.games.free");

	}

	public void park()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.dordavia.carparking.games.driving.free");

	}

	public void Shoting()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.dortania.bottle.shoot.free");

	}
	/// <summary>
	/// Start runs once when the scene loads, so levelNo must already hold the chosen level. The
	/// branches are else-if, so at most one level's setup runs, and a value outside 1 to 20 skips
	/// straight to the ad calls.
	/// </summary>
	void Start () 
	{
		Slevel.SetActive (true);
		if (Mainmenu.levelNo == 1) {
			level_1.SetActive (true);
			// Level 1 is the only branch that also switches the off-road groups off. The other
			// branches only switch things on and leave everything else as the scene saved it.
			Offroad.SetActive (false);
			Offroadprops.SetActive (false);
			City.SetActive (true);
			Cityprops.SetActive (true);
			Rik1.SetActive (true);
			car1.SetActive (true);
			car2.SetActive (true);
			car3.SetActive (true);
			car4.SetActive (true);
			car1.GetComponent<splineMove> ().speed = 8;
			Rik1.GetComponent<splineMove> ().startPoint = 7;
			// This branch does not activate Rik2, yet its value is still written, because
			// GetComponent also finds components on inactive objects.
			Rik2.GetComponent<splineMove> ().startPoint = 4;
			car1.GetComponent<splineMove> ().startPoint = 0;
			car2.GetComponent<splineMove> ().startPoint = 6;

			car4.GetComponent<splineMove> ().startPoint = 5;

			car3.GetComponent<splineMove> ().startPoint = 8;
		} 
		else if (Mainmenu.levelNo == 2) {
			level_2.SetActive (true);
			City.SetActive (true);
			Cityprops.SetActive (true);
			Rik2.SetActive (true);
			car2.SetActive (true);
			car1.SetActive (true);
			car4.SetActive (true);

			car4.GetComponent<splineMove> ().reverse = true;
			car2.GetComponent<splineMove> ().reverse = true;
			car2.GetComponent<splineMove> ().speed = 5;
			car1.GetComponent<splineMove> ().speed = 5;
			car4.GetComponent<splineMove> ().speed = 5;
			Rik2.GetComponent<splineMove> ().startPoint = 7;
			car2.GetComponent<splineMove> ().startPoint = 15;
			car1.GetComponent<splineMove> ().startPoint = 8;
			car4.GetComponent<splineMove> ().startPoint = 16;
		}


		else if (Mainmenu.levelNo == 3) {
			level_3.SetActive (true);
			City.SetActive (true);
			Cityprops.SetActive (true);
			Rik2.SetActive (true);
			car2.SetActive (true);
			car3.SetActive (true);
			car4.SetActive (true);
			// Rik1 and car1 get startPoint values here without being activated in this branch. The
			// same pattern recurs later, as with car3 in level 4 and Rik2 in level 9.
			Rik1.GetComponent<splineMove> ().startPoint = 9;
			Rik2.GetComponent<splineMove> ().startPoint = 1;
			car2.GetComponent<splineMove> ().startPoint = 11;
			car4.GetComponent<splineMove> ().startPoint = 12;
			car3.GetComponent<splineMove> ().startPoint = 0;
			car1.GetComponent<splineMove> ().startPoint=8;
		}
		else if (Mainmenu.levelNo == 4){
			level_4.SetActive (true);
			City.SetActive (true);
			Cityprops.SetActive (true);
			car1.SetActive (true);
			Rik1.SetActive (true);
			car4.SetActive (true);
			car4.GetComponent<splineMove> ().speed = 6;
			car4.GetComponent<splineMove> ().startPoint=15;
			Rik1.GetComponent<splineMove> ().startPoint=15;
			car3.GetComponent<splineMove> ().startPoint = 2;
			car1.GetComponent<splineMove> ().startPoint = 3;
		}
		else if (Mainmenu.levelNo == 5){
			level_5.SetActive (true);
			City.SetActive (true);
			Cityprops.SetActive (true);
			Rik1.SetActive (true);
			car1.SetActive (true);
			car3.GetComponent<splineMove>().speed=7.5f;
			car4.GetComponent<splineMove>().speed=5;
			car1.GetComponent<splineMove>().speed=4;
			Rik1.GetComponent<splineMove> ().startPoint=7;
			car1.GetComponent<splineMove> ().startPoint = 7;
			car3.GetComponent<splineMove> ().startPoint = 6;
			car4.GetComponent<splineMove> ().startPoint = 20;
		}
		else if (Mainmenu.levelNo == 6){
			level_6.SetActive (true);
			City.SetActive (true);
			Cityprops.SetActive (true);
			car1.SetActive (true);
			Rik2.SetActive (true);
			Rik2.GetComponent<splineMove>().speed=6.5f;
			car4.GetComponent<splineMove> ().startPoint=15;
			car1.GetComponent<splineMove>().startPoint=1;
			Rik2.GetComponent<splineMove>().startPoint=1;
			car2.GetComponent<splineMove>().startPoint=11;
		}
		else if (Mainmenu.levelNo == 7){
			level_7.SetActive (true);
			City.SetActive (true);
			Cityprops.SetActive (true);
			car4.SetActive (true);
			car1.SetActive (true);
			Rik1.SetActive (true);
			Rik2.SetActive (true);
			car3.SetActive (true);
			car4.GetComponent<splineMove>().speed=10;
			car3.GetComponent<splineMove>().speed=8;
			car3.GetComponent<splineMove>().startPoint=15;
			car4.GetComponent<splineMove>().startPoint=14;
			car1.GetComponent<splineMove>().startPoint=1;
			Rik1.GetComponent<splineMove>().startPoint=2;
			Rik2.GetComponent<splineMove>().startPoint=3;

		}
		else if (Mainmenu.levelNo == 8){
			level_8.SetActive (true);
			City.SetActive (true);
			Cityprops.SetActive (true);
			car1.SetActive (true);
			Rik1.SetActive (true);
			Rik1.GetComponent<splineMove>().startPoint=5;
			car4.GetComponent<splineMove>().startPoint=12;
			car1.GetComponent<splineMove>().startPoint=16;
			car2.GetComponent<splineMove>().startPoint=11;
		}
		else if (Mainmenu.levelNo == 9){
			level_9.SetActive (true);
			City.SetActive (true);
			Cityprops.SetActive (true);
			car3.SetActive (true);
			car4.SetActive (true);
			car4.GetComponent<splineMove>().speed=5;
			Rik2.GetComponent<splineMove>().speed=5.5f;
			car3.GetComponent<splineMove>().startPoint=1;
			car4.GetComponent<splineMove>().startPoint=1;
			car1.GetComponent<splineMove>().startPoint=9;
			Rik2.GetComponent<splineMove>().startPoint=2;
			Rik1.GetComponent<splineMove>().startPoint=9;
		}
		else if (Mainmenu.levelNo == 10){
			level_10.SetActive (true);
			City.SetActive (true);
			Cityprops.SetActive (true);
			Rik1.SetActive (true);
			Rik2.SetActive (true);
			car3.SetActive (true);
			car2.SetActive (true);
			car3.GetComponent<splineMove>().startPoint=6;
			Rik1.GetComponent<splineMove>().startPoint=6;
			car2.GetComponent<splineMove>().startPoint=3;
			Rik2.GetComponent<splineMove>().startPoint=3;
		}


		else if (Mainmenu.levelNo == 11) {
			// Levels 11, 12, 19 and 20 fill the off-road map with animals and vehicles. Levels 13
			// to 18 only show the level object and the off-road groups.
			level_11.SetActive (true);
			Offroad.SetActive (true);
			Offroadprops.SetActive (true);
			Ter.SetActive (true);
			Elpha1.SetActive (true);
			Elpha2.SetActive (true);
			zebra1.SetActive (true);
			zebra2.SetActive (true);
			// Elpha1 shares its startPoint with zebra1, and Elpha2 with zebra2. The values are 0
			// and 2 here and in level 20, and 7 and 5 in levels 12 and 19.
			Elpha1.GetComponent<splineMove> ().startPoint = 0;
			zebra1.GetComponent<splineMove> ().startPoint = 0;
			Elpha2.GetComponent<splineMove> ().startPoint = 2;
			zebra2.GetComponent<splineMove> ().startPoint = 2;
			car5.SetActive (true);
			car7.SetActive (true);
			Rik3.SetActive (true);
			car8.SetActive (true);
			Track1.SetActive (true);
			Rik3.GetComponent<splineMove> ().speed=7;
			Rik3.GetComponent<splineMove> ().startPoint = 4;
			car7.GetComponent<splineMove> ().startPoint = 6;
			car8.GetComponent<splineMove> ().startPoint = 3;
			car5.GetComponent<splineMove> ().startPoint = 7;
			Track1.GetComponent<splineMove> ().startPoint = 2;
		}
		else if (Mainmenu.levelNo == 12) {
			level_12.SetActive (true);
			Offroad.SetActive (true);
			Offroadprops.SetActive (true);
			Ter.SetActive (true);
			Elpha1.SetActive (true);
			Elpha2.SetActive (true);
			zebra1.SetActive (true);
			zebra2.SetActive (true);
			Elpha1.GetComponent<splineMove> ().startPoint = 7;
			zebra1.GetComponent<splineMove> ().startPoint = 7;
			Elpha2.GetComponent<splineMove> ().startPoint = 5;
			zebra2.GetComponent<splineMove> ().startPoint = 5;
			car5.SetActive (true);
			car6.SetActive (true);
			Rik3.SetActive (true);
			car8.SetActive (true);
			car9.SetActive (true);
			Track1.SetActive (true);
			// Level 12 sets reverse on all six vehicles it activates. Level 19 repeats this set
			// with car6 not reversed and mostly different startPoint values.
			Track1.GetComponent<splineMove> ().reverse = true;
			car5.GetComponent<splineMove> ().reverse = true;
			car9.GetComponent<splineMove> ().reverse = true;
			car8.GetComponent<splineMove> ().reverse = true;
			Rik3.GetComponent<splineMove> ().reverse = true;
			car6.GetComponent<splineMove> ().reverse = true;
			car5.GetComponent<splineMove> ().startPoint = 7;
			car8.GetComponent<splineMove> ().startPoint = 4;
			car9.GetComponent<splineMove> ().startPoint = 9;
			Rik3.GetComponent<splineMove> ().startPoint = 5;
			car6.GetComponent<splineMove> ().startPoint = 10;
			Track1.GetComponent<splineMove> ().startPoint = 12;
		}
		else if (Mainmenu.levelNo == 13){
			level_13.SetActive (true);
			Offroad.SetActive (true);
			Offroadprops.SetActive (true);
			Ter.SetActive (true);
		}
		else if (Mainmenu.levelNo == 14){
			level_14.SetActive (true);
			Offroad.SetActive (true);
			Offroadprops.SetActive (true);
			Ter.SetActive (true);
		}
		else if (Mainmenu.levelNo == 15){
			level_15.SetActive (true);
			Offroad.SetActive (true);
			Offroadprops.SetActive (true);
			Ter.SetActive (true);
		}
		else if (Mainmenu.levelNo == 16){
			level_16.SetActive (true);
			Offroad.SetActive (true);
			Offroadprops.SetActive (true);
			Ter.SetActive (true);
		}
		else if (Mainmenu.levelNo == 17){
			level_17.SetActive (true);
			Offroad.SetActive (true);
			Offroadprops.SetActive (true);
			Ter.SetActive (true);
		}
		else if (Mainmenu.levelNo == 18){
			level_18.SetActive (true);
			Offroad.SetActive (true);
			Offroadprops.SetActive (true);
			Ter.SetActive (true);
		}
		else if (Mainmenu.levelNo == 19){
			level_19.SetActive (true);
			Offroad.SetActive (true);
			Offroadprops.SetActive (true);
			Ter.SetActive (true);
			car5.SetActive (true);
			car6.SetActive (true);
			Rik3.SetActive (true);
			car8.SetActive (true);
			car9.SetActive (true);
			Track1.SetActive (true);
			Elpha1.SetActive (true);
			Elpha2.SetActive (true);
			zebra1.SetActive (true);
			zebra2.SetActive (true);
			Elpha1.GetComponent<splineMove> ().startPoint = 7;
			zebra1.GetComponent<splineMove> ().startPoint = 7;
			Elpha2.GetComponent<splineMove> ().startPoint = 5;
			zebra2.GetComponent<splineMove> ().startPoint = 5;
			Track1.GetComponent<splineMove> ().reverse = true;
			car5.GetComponent<splineMove> ().reverse = true;
			car9.GetComponent<splineMove> ().reverse = true;
			car8.GetComponent<splineMove> ().reverse = true;
			Rik3.GetComponent<splineMove> ().reverse = true;
			car5.GetComponent<splineMove> ().startPoint = 10;
			car8.GetComponent<splineMove> ().startPoint = 8;
			car9.GetComponent<splineMove> ().startPoint = 9;
			Rik3.GetComponent<splineMove> ().startPoint = 7;
			car6.GetComponent<splineMove> ().startPoint = 6;
			Track1.GetComponent<splineMove> ().startPoint = 12;
		}
		else if (Mainmenu.levelNo == 20){
			level_20.SetActive (true);
			Offroad.SetActive (true);
			Offroadprops.SetActive (true);
			Ter.SetActive (true);
			Elpha1.SetActive (true);
			Elpha2.SetActive (true);
			zebra1.SetActive (true);
			zebra2.SetActive (true);
			Elpha1.GetComponent<splineMove> ().startPoint = 0;
			zebra1.GetComponent<splineMove> ().startPoint = 0;
			Elpha2.GetComponent<splineMove> ().startPoint = 2;
			zebra2.GetComponent<splineMove> ().startPoint = 2;
			car5.SetActive (true);
			car7.SetActive (true);
			Rik3.SetActive (true);
			car8.SetActive (true);
			Track1.SetActive (true);
			// Level 20 uses the same objects and animal start points as level 11. The differences
			// are that Rik3 keeps its scene speed and Rik3, car7 and car8 start at 3, 4 and 5.
			Rik3.GetComponent<splineMove> ().startPoint = 3;
			car7.GetComponent<splineMove> ().startPoint = 4;
			car8.GetComponent<splineMove> ().startPoint = 5;
			car5.GetComponent<splineMove> ().startPoint = 7;
			Track1.GetComponent<splineMove> ().startPoint = 2;
		}


		// Removes the "large" banner from the loading scene, reinitializes AdMob and loads an
		// interstitial. It then shows a standard top-left banner named "banner", which
		// LoadingFirst removes by name on its next run.
		Admob.Instance().removeBanner("large");
		Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		Admob.Instance().loadInterstitial();
		Ad_initailization.Instance().GameplayBanner();
		Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_LEFT, 0, "banner");

	}
	
	// Update is called once per frame
	void Update () {
		


	}


	/// <summary>
	/// Enables the Horn audio source and starts Haran, which disables it one scaled second later. A
	/// second press within that second starts another coroutine, and the first one still disables
	/// the source at its own deadline.
	/// </summary>
	public void Hhorn()
	{
		Horn.GetComponent<AudioSource>().enabled = true;
		StartCoroutine(Haran());
		
	}

	/// <summary>
	/// Shows pauseload at once and schedules Pawait, then halves Time.timeScale and pauses all
	/// audio. Invoke counts in scaled time, so at a timeScale of 0.5 the 2-second delay takes about
	/// 4 real seconds before level_pause appears.
	/// </summary>
	public void Pause() {



			pauseload.SetActive (true);
			Invoke ("Pawait", 2.0f);


			Time.timeScale = 0.5f;
			AudioListener.pause = true;





	


	}

	/// <summary>
	/// This method is reached only through the string-named Invoke in Pause, so renaming it stops
	/// level_pause from appearing.
	/// </summary>
	void Pawait() {
		
		level_pause.SetActive (true);
	}
	/// <summary>
	/// Time.timeScale and AudioListener.pause are global and are not reset here, so scene 2 starts
	/// with whatever values an earlier Pause left.
	/// </summary>
	public void Menu() {
		SceneManager.LoadScene (2);
		
		
		
	}

	/// <summary>
	/// Reloads scene 1 with levelNo unchanged, so the same level is set up again. Setting timeScale
	/// after LoadScene still takes effect because the scene loads in the next frame.
	/// AudioListener.pause is not cleared here.
	/// </summary>
	public void Restart() {
		
		SceneManager.LoadScene (1);
		Time.timeScale = 1f;
		
		
		
		
	}
	/// <summary>
	/// Undoes Pause by hiding both panels and restoring full-speed time and audio, then calls
	/// GameplayBanner on Ad_initailization.
	/// </summary>
	public void Resume() {
		
		
		level_pause.SetActive (false);
		Time.timeScale = 1f;
		AudioListener.pause = false;
		pauseload.SetActive (false);
		Ad_initailization.Instance().GameplayBanner();
		
	}
	/// <summary>
	/// Stores in Mainmenu.modeNo which mode the level belongs to: 2 for the city, levels 1 to 10,
	/// and 3 for off-road, levels 11 to 20. It then opens scene 2. Any other levelNo leaves modeNo
	/// as it was.
	/// </summary>
	public void Next() 
	{
		if (Mainmenu.levelNo == 1 || Mainmenu.levelNo == 2 || Mainmenu.levelNo == 3 || Mainmenu.levelNo == 4 || Mainmenu.levelNo == 5 || Mainmenu.levelNo == 6 || Mainmenu.levelNo == 7 || Mainmenu.levelNo == 8 || Mainmenu.levelNo == 9 || Mainmenu.levelNo == 10) 
		{
			
			Mainmenu.modeNo = 2;
		} 
		else if (Mainmenu.levelNo == 11 || Mainmenu.levelNo == 12 || Mainmenu.levelNo == 13 || Mainmenu.levelNo == 14 || Mainmenu.levelNo == 15 || Mainmenu.levelNo == 16 || Mainmenu.levelNo == 17 || Mainmenu.levelNo == 18 || Mainmenu.levelNo == 19 || Mainmenu.levelNo == 20) 
		{
			Mainmenu.modeNo = 3;
		}
		
		SceneManager.LoadScene (2);
		
	}
	/// <summary>
	/// Haran is started by Hhorn. WaitForSeconds uses scaled time, so while time runs at a scale of
	/// 0.5 the horn stays enabled for about 2 real seconds.
	/// </summary>
	IEnumerator Haran()
	{
		yield return new WaitForSeconds(1f);
		Horn.GetComponent<AudioSource>().enabled = false;
		
	}

}


}//namespace
