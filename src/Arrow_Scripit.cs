/*
 * Turns this object every frame to face the object tagged "edar", looking that object up again
 * each time.
 */
using UnityEngine;

public class Arrow_Scripit : MonoBehaviour {

	public GameObject target1;

	void Start () 
	{
		
	}

	void Update () 
	{
		target1 = GameObject.FindGameObjectWithTag ("edar");
		gameObject.transform.LookAt (target1.transform);
	}
}
