/*
 * Picks this object's shared material at Start from Camtwo.viewNo, using material entry 0, 1 or 2
 * for views 0 to 2.
 */
using UnityEngine;

public class Matichange : MonoBehaviour {
	
	public Material[] material;

	private Renderer rend;
	
	void Start() 
	{
		rend = GetComponent<Renderer>();
		rend.enabled = true;

		if (Camtwo.viewNo == 0)
        {
			rend.sharedMaterial = material[0];
		}

		if (Camtwo.viewNo == 1)
        {
			rend.sharedMaterial = material[1];
		}

		if (Camtwo.viewNo == 2)
        {
			rend.sharedMaterial = material[2];
		}
	}
	
	void Update() 
	{
		
		
	}

}
