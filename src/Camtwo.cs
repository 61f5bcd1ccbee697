/*
 * Drives a camera that eases toward one of several preset transforms. Static viewNo chooses
 * views[0] to views[3] in Update. LateUpdate then moves position and each Euler angle a fraction
 * of the way toward that view. Next and Previo change viewNo and show or hide prevbtn. viewNo is
 * static, so its value outlives this component and any scene change.
 */
using UnityEngine;

public class Camtwo : MonoBehaviour {

	public static int viewNo;
	public Transform[] views;
	public float transitionSpeed;
	Transform currentView;
	public GameObject prevbtn;

	void Start () 
	{
		
	}
	
	void Update () 
	{
		if (viewNo == 0)
		{
			currentView = views [0];
		}
		if (viewNo == 1) {
			currentView = views [1];
		}
		if (viewNo == 2) {
			currentView = views [2];
		}
		if (viewNo == 3) {
			currentView = views [3];
		}
		if (Input.GetKeyDown (KeyCode.Alpha5))
		{
			// When viewNo is 0 to 3, views[4] is replaced again on the next frame.
			currentView = views [4];

		}
	}

	void LateUpdate () 
	{
		// With transitionSpeed 5 at 60 fps, t ≈ 0.083, so each frame covers about 8% of the
		// remaining gap. The camera slows as it nears the view.
		transform.position = Vector3.Lerp (transform.position, currentView.position, Time.deltaTime * transitionSpeed);

		// LerpAngle takes the shorter way around, so 350° to 10° passes through 0°, not 180°.
		Vector3 currentAngle = new Vector3 (Mathf.LerpAngle (transform.rotation.eulerAngles.x, currentView.transform.rotation.eulerAngles.x, Time.deltaTime * transitionSpeed),
			Mathf.LerpAngle (transform.rotation.eulerAngles.y, currentView.transform.rotation.eulerAngles.y, Time.deltaTime * transitionSpeed),
			Mathf.LerpAngle (transform.rotation.eulerAngles.z, currentView.transform.rotation.eulerAngles.z, Time.deltaTime * transitionSpeed));

		transform.eulerAngles = currentAngle;
	}

	/// <summary>
	/// Cycles 0 → 1 → 2 → 0, so Next never reaches view 3.
	/// </summary>
	public void Next()
	{
		if (viewNo == 0) {
			viewNo = 1;
			prevbtn.SetActive (true);
		} else if (viewNo == 1) {
			viewNo = 2;
		} else if (viewNo == 2) {
			viewNo = 0;
			prevbtn.SetActive (false);
		}
	}

	public void Previo()
	{
		if (viewNo == 1) {
			prevbtn.SetActive (false);
		}
		viewNo = viewNo - 1;
	}
}
