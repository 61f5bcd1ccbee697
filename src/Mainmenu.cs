/*
 * Drives the main menu by switching UI panels on and off: Main, then rickshaw selection (with
 * Rikonf), then mode selection, then the city or offroad level selection, with each Back handler
 * undoing one step. Start reads the static modeNo to reopen a level-selection panel directly,
 * enables level buttons whose saved PlayerPrefs flag is 1, and then sets up the ad SDKs. Level
 * handlers show the loading object and record the chosen level in the static levelNo, which other
 * classes can read after this menu is gone.
 */
using UnityEngine;
using UnityEngine.UI;
using Heyzap;
using UnityEngine.SceneManagement;
using admob;


public class Mainmenu : MonoBehaviour {
  
   public static  bool Vari=true;

	/// <summary>
	/// Read only in Start: 2 reopens the city level list and 3 reopens the offroad list. Any other
	/// value, including the default 1, leaves the panels as set up in the scene.
	/// </summary>
	public static int modeNo=1;
	public static int i=1;

	/// <summary>
	/// Set to 1 to 20 by the level handlers. It is static, so it keeps its value when another scene
	/// loads.
	/// </summary>
	public static int levelNo;

	public GameObject Main;
	public GameObject Level_selectioncity;
	public GameObject Level_selectionoffroad;
	public GameObject Mode_selection;
	public GameObject loading;
	public GameObject RikshawSelection;

	public int ab;

	/// <summary>
	/// Buttons for levels 2 to 20, each made interactable in Start when the PlayerPrefs key with
	/// the same name holds 1. There is no field for level 1, so its button is not changed here.
	/// </summary>
	public GameObject L2;
	public GameObject L3;
	public GameObject L4;
	public GameObject L5;
	public GameObject L6;
	public GameObject L7;
	public GameObject L8;
	public GameObject L9;
	public GameObject L10;
	public GameObject L11;
	public GameObject L12;
	public GameObject L13;
	public GameObject L14;
	public GameObject L15;
	public GameObject L16;
	public GameObject L17;
	public GameObject L18;
	public GameObject L19;
	public GameObject L20;

	public GameObject cam;
	public GameObject Rikonf;
	

	
	void Start () {
	
		// For example, modeNo 3 turns the offroad list on and Main off. Other panels keep their
		// scene state.
		if (modeNo==2) {
			Level_selectioncity.SetActive (true);
			Main.SetActive (false);
		}

		else if (modeNo==3) {
			Level_selectionoffroad.SetActive(true);
			Main.SetActive (false);	
		}

		// GetInt returns 0 for a key that was never saved, so a locked level keeps its inspector
		// setting. These checks only enable buttons and never disable them.
		if (PlayerPrefs.GetInt ("L2") == 1) {
			L2.GetComponent<Button> ().interactable = true;
		}
		if (PlayerPrefs.GetInt ("L3") == 1) {
			L3.GetComponent<Button> ().interactable = true;
		}
		if (PlayerPrefs.GetInt ("L4") == 1) {
			L4.GetComponent<Button> ().interactable = true;
		}
		if (PlayerPrefs.GetInt ("L5") == 1) {
			L5.GetComponent<Button> ().interactable = true;
		}
		if (PlayerPrefs.GetInt ("L6") == 1) {
			L6.GetComponent<Button> ().interactable = true;
		}
		if (PlayerPrefs.GetInt ("L7") == 1) {
			L7.GetComponent<Button> ().interactable = true;
		}
		if (PlayerPrefs.GetInt ("L8") == 1) {
			L8.GetComponent<Button> ().interactable = true;
		}
		if (PlayerPrefs.GetInt ("L9") == 1) {
			L9.GetComponent<Button> ().interactable = true;
		}
		if (PlayerPrefs.GetInt ("L10") == 1) {
			L10.GetComponent<Button> ().interactable = true;
		}
		if (PlayerPrefs.GetInt ("L11") == 1) {
			L11.GetComponent<Button> ().interactable = true;
		}
		if (PlayerPrefs.GetInt ("L12") == 1) {
			L12.GetComponent<Button> ().interactable = true;
		}
		if (PlayerPrefs.GetInt ("L13") == 1) {
			L13.GetComponent<Button> ().interactable = true;
		}
		if (PlayerPrefs.GetInt ("L14") == 1) {
			L14.GetComponent<Button> ().interactable = true;
		}
		if (PlayerPrefs.GetInt ("L15") == 1) {
			L15.GetComponent<Button> ().interactable = true;
		}
		if (PlayerPrefs.GetInt ("L16") == 1) {
			L16.GetComponent<Button> ().interactable = true;
		}
		if (PlayerPrefs.GetInt ("L17") == 1) {
			L17.GetComponent<Button> ().interactable = true;
		}
		if (PlayerPrefs.GetInt ("L18") == 1) {
			L18.GetComponent<Button> ().interactable = true;
		}
		if (PlayerPrefs.GetInt ("L19") == 1) {
			L19.GetComponent<Button> ().interactable = true;
		}
		if (PlayerPrefs.GetInt ("L20") == 1) {
			L20.GetComponent<Button> ().interactable = true;
		}
		// Ad setup runs after the unlock checks, each time this component's Start runs.
		Admob.Instance ().initAdmob ("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");

		UnityEngine.Advertisements.Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		HZInterstitialAd.Fetch ();
		Ad_initailization.Instance ().MAinmenuADs ();

		
	}

	void Update () {
	
	}

	/// <summary>
	/// Leaves the main panel for rickshaw selection and shows Rikonf alongside it.
	/// </summary>
	public void Play()
	{
		Main.SetActive (false);
		RikshawSelection.SetActive (true);
		Rikonf.SetActive (true);
	
	}

	public void BackfrmRiktmain()
	{
		RikshawSelection.SetActive (false);
		Main.SetActive (true);
	}

	/// <summary>
	/// Rikonf is hidden together with the rickshaw panel here and shown again by BackfrmodetRik.
	/// This keeps it visible only while the rickshaw selection is open.
	/// </summary>
	public void Selectrik()
	{
		Mode_selection.SetActive (true);
		RikshawSelection.SetActive (false);
		Rikonf.SetActive (false);

	}
	public void BackfrmodetRik()
	{
		RikshawSelection.SetActive (true);
		Mode_selection.SetActive (false);
		Rikonf.SetActive (true);
	}
	/// <summary>
	/// CityMode and Backfrmcitytmode are exact inverses over the same two panels. OffroadMode and
	/// BackfrmoffroadMode mirror them for the offroad list.
	/// </summary>
	public void CityMode()
	{
		Mode_selection.SetActive (false);
		Level_selectioncity.SetActive (true);
	
	}

	public void Backfrmcitytmode()
	{
		Mode_selection.SetActive (true);
		Level_selectioncity.SetActive (false);

	}

	public void OffroadMode()
	{
		Mode_selection.SetActive (false);
		Level_selectionoffroad.SetActive (true);
	
	}
	public void BackfrmoffroadMode()
	{
		Mode_selection.SetActive (true);
		Level_selectionoffroad.SetActive (false);
	
	}

	/// <summary>
	/// These four handlers only hand a store page address to Application.OpenURL and change no menu
	/// state.
	/// </summary>
	public void Rateus()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.tuktuk.offroadrickshaw");

	}

	public void More()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	public void Bus()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.busgames.transport");
	}

	public void Shoting()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.bottle.shoot");
	}

	/// <summary>
	/// Each level handler only activates the loading object and stores its number. No scene load
	/// starts in these methods, so whatever loads the level must read levelNo afterwards.
	/// </summary>
	public void level1()
	{
		loading.SetActive (true);
		levelNo = 1;
	
	}
	public void level2()
	{
		loading.SetActive (true);
		levelNo = 2;
	}

	public void level3()
	{
		loading.SetActive (true);
		levelNo = 3;
	
	}
	public void level4()
	{
		loading.SetActive (true);
		levelNo = 4;
	}
	public void level5()
	{
		loading.SetActive (true);
		levelNo = 5;
	}
	public void level6()
	{
		loading.SetActive (true);
		levelNo = 6;
	}
	public void level7()
	{
		loading.SetActive (true);
		levelNo = 7;
	}
	public void level8()
	{
		loading.SetActive (true);
		levelNo = 8;
	}
	public void level9()
	{
		loading.SetActive (true);
		levelNo = 9;
	}
	public void level10()
	{
		loading.SetActive (true);
		levelNo = 10;
	}
	public void level11()
	{
		loading.SetActive (true);
		levelNo = 11;
	
	}
	public void level12()
	{
		loading.SetActive (true);
		levelNo = 12;
	}
	public void level13()
	{
		loading.SetActive (true);
		levelNo = 13;
	}
	public void level14()
	{
		loading.SetActive (true);
		levelNo = 14;
	}
	public void level15()
	{
		loading.SetActive (true);
		levelNo = 15;
	}
	public void level16()
	{
		loading.SetActive (true);
		levelNo = 16;
	}
	public void level17()
	{
		loading.SetActive (true);
		levelNo = 17;
	}
	public void level18()
	{
		loading.SetActive (true);
		levelNo = 18;
	}
	public void level19()
	{
		loading.SetActive (true);
		levelNo = 19;
	}
	public void level20()
	{
		loading.SetActive (true);
		levelNo = 20;
	}
	
}
