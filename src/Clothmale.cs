/*
 * Enables the renderer at start. In levels 14 and 15 it swaps the shared material for material[0].
 */
using UnityEngine;

public class Clothmale : MonoBehaviour
{

	private Renderer rend;

	public Material[] material;
	void Start()
	{
		rend = GetComponent<Renderer>();
		rend.enabled = true;

		if (Mainmenu.levelNo == 14 || Mainmenu.levelNo == 15)
		{
			rend.sharedMaterial = material[0];
		}
	}
	void Update()
	{

	}
}
