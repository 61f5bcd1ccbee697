using UnityEngine;

public class ChangeControl : MonoBehaviour {
	/// <summary>
	/// These fields are static and outlive the scene, so Start resets controlNo and steering on
	/// every load.
	/// </summary>
	public static int ChangeControll, controlNo;
	public GameObject Mess1,Mess2,Mess3,Mess4,Mess5,Mess6,Mess7,Mess8, Okkk;

	void Start () 
	{
		// controlNo 1 means button steering is active, so the next Controlselect switches to tilt.
		controlNo = 1;
		RCC_Settings.Instance.useAccelerometerForSteering = false;
		RCC_Settings.Instance.useSteeringWheelForSteering = false;
		RCC_Settings.Instance.useAccelerometerForSteering = false;
		RCC_Settings.Instance.useSteeringWheelForSteering = false;

		// Each level from 1 to 20 turns on exactly one of the eight hints. Other levels show none.
		if (Mainmenu.levelNo == 1 || Mainmenu.levelNo == 8 || Mainmenu.levelNo == 14 || Mainmenu.levelNo == 18) {
			Mess1.SetActive (true);
		}
		if (Mainmenu.levelNo == 2 || Mainmenu.levelNo == 13 || Mainmenu.levelNo == 17 ) {
			Mess2.SetActive (true);
		}
		if (Mainmenu.levelNo == 3 ) {
			Mess3.SetActive (true);
		}
		if (Mainmenu.levelNo == 4 ) {
			Mess4.SetActive (true);
		}
		if (Mainmenu.levelNo == 5 || Mainmenu.levelNo == 9) {
			Mess5.SetActive (true);
		}
		if (Mainmenu.levelNo == 6 || Mainmenu.levelNo == 16) {
			Mess6.SetActive (true);
		}
		if (Mainmenu.levelNo == 7 || Mainmenu.levelNo == 12 || Mainmenu.levelNo == 19) {
			Mess7.SetActive (true);
		}
		if (Mainmenu.levelNo == 11 || Mainmenu.levelNo == 10 || Mainmenu.levelNo == 15 || Mainmenu.levelNo == 20) {
			Mess8.SetActive (true);
		}
	
	}

	void Update () {
	
	}
	public void Ook()
	{
		Mess1.SetActive (false);
		Mess2.SetActive (false);
		Mess3.SetActive (false);
		Mess4.SetActive (false);
		Mess5.SetActive (false);
		Mess6.SetActive (false);
		Mess7.SetActive (false);
		Mess8.SetActive (false);

	}

	/// <summary>
	/// Toggles between tilt and button steering only. Stering does not change controlNo, so the
	/// next toggle still follows controlNo.
	/// </summary>
	public void Controlselect()
	{
		if (controlNo == 1) {
			Tillt ();
			controlNo = 2;
		} else if (controlNo == 2) {
			RightLeft ();
			controlNo = 1;
		}
	}

	public void RightLeft()
	{
		RCC_Settings.Instance.useAccelerometerForSteering = false;
		RCC_Settings.Instance.useSteeringWheelForSteering = false;
	}

	public void Stering()
	{
		RCC_Settings.Instance.useAccelerometerForSteering = false;
		RCC_Settings.Instance.useSteeringWheelForSteering = true;
	}
	public void Tillt()
	{
		RCC_Settings.Instance.useAccelerometerForSteering = true;
		RCC_Settings.Instance.useSteeringWheelForSteering = false;
	}
}
