/*
 * Activates the scene objects for the level held in the static Mainmenu.levelNo when this object
 * starts. Each of levels 1 to 10 turns on its own level object together with City and Cityprops.
 * Each of levels 11 to 20 turns on its own level object together with Offroad and Offroadprops.
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour {



	/// <summary>
	/// There is one root object per level, matched to levelNo by the number in its name. An
	/// unassigned field throws only when its own level is chosen, because only that branch touches
	/// it.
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
	/// City and Cityprops are used for levels 1 to 10, and Offroad and Offroadprops for levels 11
	/// to 20.
	/// </summary>
	public GameObject City;
	public GameObject Cityprops;
	public GameObject Offroad;
	public GameObject Offroadprops;


	// Use this for initialization
	void Start () {
		// The checks are separate ifs rather than else-if, but each one tests levelNo for
		// equality, so at most one of them matches. A value outside 1 to 20, such as 0, activates
		// nothing.
		if (Mainmenu.levelNo == 1) {
			level_1.SetActive (true);
			// Level 1 is the only branch that also switches the off-road groups off. For levels 2
			// to 10 their state stays as the scene saved it.
			Offroad.SetActive (false);
			Offroadprops.SetActive (false);
			City.SetActive (true);
			Cityprops.SetActive (true);
		} 
		if (Mainmenu.levelNo == 2) {
			level_2.SetActive (true);
			City.SetActive (true);
			Cityprops.SetActive (true);
		}
		if (Mainmenu.levelNo == 3) {
			level_3.SetActive (true);
			City.SetActive (true);
			Cityprops.SetActive (true);
		}
		if (Mainmenu.levelNo == 4){
			level_4.SetActive (true);
			City.SetActive (true);
			Cityprops.SetActive (true);
		}
		if (Mainmenu.levelNo == 5){
			level_5.SetActive (true);
			City.SetActive (true);
			Cityprops.SetActive (true);
		}
		if (Mainmenu.levelNo == 6){
			level_6.SetActive (true);
			City.SetActive (true);
			Cityprops.SetActive (true);
		}
		if (Mainmenu.levelNo == 7){
			level_7.SetActive (true);
			City.SetActive (true);
			Cityprops.SetActive (true);
		}
		if (Mainmenu.levelNo == 8){
			level_8.SetActive (true);
			City.SetActive (true);
			Cityprops.SetActive (true);
		}
		if (Mainmenu.levelNo == 9){
			level_9.SetActive (true);
			City.SetActive (true);
			Cityprops.SetActive (true);
		}
		if (Mainmenu.levelNo == 10){
			level_10.SetActive (true);
			City.SetActive (true);
			Cityprops.SetActive (true);
		}

		if (Mainmenu.levelNo == 11) {
			level_11.SetActive (true);
			Offroad.SetActive (true);
			Offroadprops.SetActive (true);
		}
		if (Mainmenu.levelNo == 12) {
			level_12.SetActive (true);
			Offroad.SetActive (true);
			Offroadprops.SetActive (true);
		}
		if (Mainmenu.levelNo == 13){
			level_13.SetActive (true);
			Offroad.SetActive (true);
			Offroadprops.SetActive (true);
		}
		if (Mainmenu.levelNo == 14){
			level_14.SetActive (true);
			Offroad.SetActive (true);
			Offroadprops.SetActive (true);
		}
		if (Mainmenu.levelNo == 15){
			level_15.SetActive (true);
			Offroad.SetActive (true);
			Offroadprops.SetActive (true);
		}
		if (Mainmenu.levelNo == 16){
			level_16.SetActive (true);
			Offroad.SetActive (true);
			Offroadprops.SetActive (true);
		}
		if (Mainmenu.levelNo == 17){
			level_17.SetActive (true);
			Offroad.SetActive (true);
			Offroadprops.SetActive (true);
		}
		if (Mainmenu.levelNo == 18){
			level_18.SetActive (true);
			Offroad.SetActive (true);
			Offroadprops.SetActive (true);
		}
		if (Mainmenu.levelNo == 19){
			level_19.SetActive (true);
			Offroad.SetActive (true);
			Offroadprops.SetActive (true);
		}
		if (Mainmenu.levelNo == 20){
			level_20.SetActive (true);
			Offroad.SetActive (true);
			Offroadprops.SetActive (true);
		}
}
	
	// Update is called once per frame
	void Update () {
	
	}
}
