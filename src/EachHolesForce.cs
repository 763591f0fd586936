/*
 * Caches its world position and a digit taken from its own name on Start. On trigger entry it
 * stores the entering object's Rigidbody unless testing is set.
 */
using System;
using UnityEngine;

public class EachHolesForce : MonoBehaviour
{
	private Vector3 thisPosition;
	
	private int tTN;
	
	private Rigidbody targetRB;

	private void Start()
	{
		thisPosition = transform.position;
		// The name needs a digit at index 4. For example, "hole3" gives 3.
		tTN = Convert.ToInt16(Convert.ToString(transform.name[4]));
	}

	private void OnTriggerEnter(Collider collider)
	{
		if (!MainScript.sInstance.testing)
		{
			targetRB = collider.gameObject.GetComponent<Rigidbody>();
		}
	}
}
