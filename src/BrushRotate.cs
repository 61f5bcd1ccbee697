using UnityEngine;

public class BrushRotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Turns a fixed 15 degrees per frame, so the spin speed depends on frame rate.
		gameObject.transform.Rotate(0,15,0);
	}
}
