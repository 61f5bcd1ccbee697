/*
 * Turns this object every frame to face target.
 */
using UnityEngine;

public class Cama_scripit : MonoBehaviour {


	public Transform target;

	void Start () 
	{

	}

	void Update () 
	{
		gameObject.transform.LookAt (target);
	}
}
