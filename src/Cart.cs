/*
 * Kar logs this object's name, sets its rotation to zero and disables its SWS.splineMove
 * component. Start caches the transform in t.
 */
using UnityEngine;

public class Cart : MonoBehaviour {

	public Transform t;
	public float ab;

	void Start () 
	{
		t = transform;
	}

	void Update () 
	{
		
	}


	public void Kar()
	{

		print (gameObject.name);
		print ("waypoint script called");
		gameObject.transform.eulerAngles = new Vector3 (0, 0, 0);
		gameObject.GetComponent<SWS.splineMove> ().enabled = false;

	}
}
