/*
 * Spins this object 15 degrees about its local X axis every frame.
 */
using UnityEngine;

public class WhelGhoom : MonoBehaviour
{

    void Start()
    {

    }

    void Update()
    {

        gameObject.transform.Rotate(15, 0, 0);
    }
}
